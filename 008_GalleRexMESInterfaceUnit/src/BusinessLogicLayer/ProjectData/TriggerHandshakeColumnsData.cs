/*
 * Holds one handshake-trigger row of the TRG_HNDSHK table: a start request and an end response,
 * each a class code, data tag ID and data ID, plus an optional second pair. Each of the four is
 * wrapped in a DataSelectControl over the same row, and the controls are told apart by their
 * ColumnName. The row is valid when the linked trigger condition passes type code 5. The second
 * pair is used only when, in addition, the job's TriggerCombinationCode is 6; otherwise
 * optimisation, component queries and checks clear or skip it. Checks record errors in m_errorInfo
 * and report failure by comparing its count before and after.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
	/// <summary>
	/// ハンドシェイクテーブルデータ格納クラス
	/// </summary>
	internal class TriggerHandshakeColumnsData : ColumnsData
	{
		// ジョブテーブルデータ
		private JobsColumnsData m_jobsData = null;
		// トリガ条件テーブルデータ
		private TriggerConditionsColumnsData m_triggerConditionsData = null;

		//-- 変数名
		private DataSelectControl m_startRequiestDataSelect;
		/// <summary>
		/// The four controls are created only by the row constructor; the parameterless constructor
		/// leaves them null, so ChangeID, IsUsedComponent and the checks need a row-built instance.
		/// </summary>
		private DataSelectControl m_endResponseDataSelect;
		private DataSelectControl m_startRequiest2DataSelect;
		private DataSelectControl m_endResponse2DataSelect;

		/// <summary>トリガ条件テーブル</summary>
		public TriggerConditionsColumnsData TriggerConditionsData
		{
			get { return m_triggerConditionsData; }
			set
			{
				// Also takes the job data from the new condition, so IsValidMultiHandshakeData,
				// IsDeletedData and IsHighSpeedAccessControl follow that condition's job; a null
				// value throws here.
				m_triggerConditionsData = value;
				m_jobsData = m_triggerConditionsData.JobsData;
			}
		}

		/// <summary>ジョブID</summary>
		public ushort JobId
		{
			get { return ToUInt16(m_row["JB_ID"]); }
			set { m_row["JB_ID"] = value; }
		}

		/// <summary>トリガ条件ID</summary>
		public ushort ConditionId
		{
			get { return ToUInt16(m_row["CND_ID"]); }
			set { m_row["CND_ID"] = value; }
		}

		/// <summary>開始要求:クラスコード</summary>
		public ushort StartRequiestClassCode
		{
			get { return ToUInt16(m_row["STRT_REQ_CLS_CD"]); }
			set { m_row["STRT_REQ_CLS_CD"] = value; }
		}

		/// <summary>開始要求:データタグID</summary>
		public ushort StartRequiestDataTagId
		{
			get { return ToUInt16(m_row["STRT_REQ_DT_TG_ID"]); }
			set { m_row["STRT_REQ_DT_TG_ID"] = value; }
		}

		/// <summary>開始要求:データID</summary>
		public ushort StartRequiestDataId
		{
			get { return ToUInt16(m_row["STRT_REQ_DT_ID"]); }
			set { m_row["STRT_REQ_DT_ID"] = value; }
		}

		/// <summary>終了応答:クラスコード</summary>
		public ushort EndResponseClassCode
		{
			get { return ToUInt16(m_row["END_RES_CLS_CD"]); }
			set { m_row["END_RES_CLS_CD"] = value; }
		}

		/// <summary>終了応答:データタグID</summary>
		public ushort EndResponseDataTagId
		{
			get { return ToUInt16(m_row["END_RES_DT_TG_ID"]); }
			set { m_row["END_RES_DT_TG_ID"] = value; }
		}

		/// <summary>終了応答:データID</summary>
		public ushort EndResponseDataId
		{
			get { return ToUInt16(m_row["END_RES_DT_ID"]); }
			set { m_row["END_RES_DT_ID"] = value; }
		}

		/// <summary>開始要求2:クラスコード</summary>
		public ushort StartRequiest2ClassCode
		{
			get { return ToUInt16(m_row["STRT_REQ2_CLS_CD"]); }
			set { m_row["STRT_REQ2_CLS_CD"] = value; }
		}

		/// <summary>開始要求2:データタグID</summary>
		public ushort StartRequiest2DataTagId
		{
			get { return ToUInt16(m_row["STRT_REQ2_DT_TG_ID"]); }
			set { m_row["STRT_REQ2_DT_TG_ID"] = value; }
		}

		/// <summary>開始要求2:データID</summary>
		public ushort StartRequiest2DataId
		{
			get { return ToUInt16(m_row["STRT_REQ2_DT_ID"]); }
			set { m_row["STRT_REQ2_DT_ID"] = value; }
		}

		/// <summary>終了応答2:クラスコード</summary>
		public ushort EndResponse2ClassCode
		{
			get { return ToUInt16(m_row["END_RES2_CLS_CD"]); }
			set { m_row["END_RES2_CLS_CD"] = value; }
		}

		/// <summary>終了応答2:データタグID</summary>
		public ushort EndResponse2DataTagId
		{
			get { return ToUInt16(m_row["END_RES2_DT_TG_ID"]); }
			set { m_row["END_RES2_DT_TG_ID"] = value; }
		}

		/// <summary>終了応答2:データID</summary>
		public ushort EndResponse2DataId
		{
			get { return ToUInt16(m_row["END_RES2_DT_ID"]); }
			set { m_row["END_RES2_DT_ID"] = value; }
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public TriggerHandshakeColumnsData()
		{
			DataTable dt = new DataTable();

			// Gets the TRG_HNDSHK schema and a detached new row; the job and condition objects are
			// created empty here, whereas the row constructor leaves them to be set through
			// TriggerConditionsData.
			TableDefinition.CreateDataTable((ushort)EnumDataType.ProjectData, "TRG_HNDSHK", out dt);

			Row = dt.NewRow();

			// サブテーブルの初期化
			m_jobsData = new JobsColumnsData();
			m_triggerConditionsData = new TriggerConditionsColumnsData();
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="row">データ行</param>
		/// <param name="dataLinkHelper"></param>
		public TriggerHandshakeColumnsData(DataRow row, DataLinkHelper dataLinkHelper) : base()
		{
			Row = row;
			// m_dataLinkHelper is later used by CheckResponse and CheckEndResponseDuplicate;
			// GetLists passes null unless it is given a helper.
			m_dataLinkHelper = dataLinkHelper;


			// 変数名設定
			m_startRequiestDataSelect =
				new DataSelectControl(m_row,
						 "STRT_REQ_CLS_CD",
						 "STRT_REQ_DT_TG_ID",
						 "STRT_REQ_DT_ID", string.Empty, string.Empty,
						 "STRT_REQ_CLS_CD");
			// Each control is built over m_row from one request or response's class code, data tag
			// ID and data ID columns, with the class code column name passed again as the last
			// argument.
			m_endResponseDataSelect =
				new DataSelectControl(m_row,
						 "END_RES_CLS_CD",
						 "END_RES_DT_TG_ID",
						 "END_RES_DT_ID", string.Empty, string.Empty,
						 "END_RES_CLS_CD");
			m_startRequiest2DataSelect =
				new DataSelectControl(m_row,
						 "STRT_REQ2_CLS_CD",
						 "STRT_REQ2_DT_TG_ID",
						 "STRT_REQ2_DT_ID", string.Empty, string.Empty,
						 "STRT_REQ2_CLS_CD");
			m_endResponse2DataSelect =
				new DataSelectControl(m_row,
						 "END_RES2_CLS_CD",
						 "END_RES2_DT_TG_ID",
						 "END_RES2_DT_ID", string.Empty, string.Empty,
						 "END_RES2_CLS_CD");
			return;
		}

		/// <summary>
		/// データリスト作成
		/// </summary>
		/// <param name="dt">データテーブル</param>
		/// <param name="dataLinkHelper"></param>
		/// <returns>データリスト</returns>
		public static List<TriggerHandshakeColumnsData> GetLists(DataTable dt, DataLinkHelper dataLinkHelper = null)
		{
			List<TriggerHandshakeColumnsData> retList = new List<TriggerHandshakeColumnsData>();

			// Builds one wrapper per row, all sharing the same helper.
			foreach (DataRow row in dt.Rows)
			{
				retList.Add(new TriggerHandshakeColumnsData(row, dataLinkHelper));
			}
			return retList;
		}

		/// <summary>
		/// テーブルブの初期化
		/// </summary>
		/// <param name="jobID"></param>
		/// <param name="conditionID"></param>
		public void InitializeData(ushort jobID, ushort conditionID)
		{
			// Every handshake column is zeroed; only the job and condition IDs are kept from the
			// caller.
			JobId = jobID;
			ConditionId = conditionID;
			StartRequiestClassCode = 0;
			StartRequiestDataTagId = 0;
			StartRequiestDataId = 0;
			EndResponseClassCode = 0;
			EndResponseDataTagId = 0;
			EndResponseDataId = 0;
			StartRequiest2ClassCode = 0;
			StartRequiest2DataTagId = 0;
			StartRequiest2DataId = 0;
			EndResponse2ClassCode = 0;
			EndResponse2DataTagId = 0;
			EndResponse2DataId = 0;
		}

		/// <summary>
		/// データ最適化
		/// </summary>
		public override void OptimaizeData()
		{
			// There is no early return. After a reset the second pair is cleared again below,
			// because IsValidMultiHandshakeData is false whenever IsValidData is.
			if (!IsValidData())
			{
				InitializeData(JobId, ConditionId);
			}
			// A valid single handshake whose job is not combination 6 keeps its first pair but
			// loses the second.
			if (!IsValidMultiHandshakeData())
			{
				StartRequiest2ClassCode = 0;
				StartRequiest2DataTagId = 0;
				StartRequiest2DataId = 0;
				EndResponse2ClassCode = 0;
				EndResponse2DataTagId = 0;
				EndResponse2DataId = 0;
			}
		}

		/// <summary>
		/// ID変更
		/// </summary>
		/// <param name="changeIDinfo">ID変更情報</param>
		public override void ChangeID(List<ChangedIDInfo> changeIDinfo)
		{
			// The condition ID is remapped with the old JobId before the job ID changes; each
			// control's ChangeID then receives the same list.
			TriggerConditionsChangedIDInfo condition = TriggerConditionsChangedIDInfo.GetTriggerConditionsChangedIDInfo(changeIDinfo);
			if (condition != null)
			{
				if (condition.GetNewID(JobId, ConditionId))
				{
					ConditionId = condition.NewTrigerConditionID;
				}
			}
			JobsChangedIDInfo jobs = JobsChangedIDInfo.GetJobsChangedIDInfo(changeIDinfo);
			if (jobs != null)
			{
				if (jobs.GetNewID(JobId))
				{
					JobId = jobs.NewJobID;
				}
			}

			m_startRequiestDataSelect.ChangeID(changeIDinfo);
			m_startRequiest2DataSelect.ChangeID(changeIDinfo);
			m_endResponseDataSelect.ChangeID(changeIDinfo);
			m_endResponse2DataSelect.ChangeID(changeIDinfo);
		}

		/// <summary>
		/// データが有効かどうか
		/// </summary>
		/// <returns>チェック結果 true:有効／false:無効</returns>
		public bool IsValidData()
		{
			// Valid only when the linked trigger condition passes type code 5.
			return m_triggerConditionsData.IsValidConditionTypeCode(5);
		}

		/// <summary>
		/// データが有効かどうか
		/// </summary>
		/// <returns>チェック結果 true:有効／false:無効</returns>
		public bool IsValidMultiHandshakeData()
		{
			bool valid = IsValidData();
			if (valid)
			{
				// Example: a valid row whose TriggerCombinationCode is 6 returns true; code 5, or
				// an invalid row, returns false.
				if (m_jobsData.TriggerCombinationCode == 6)
				{
					valid = true;
				}
				else
				{
					valid = false;
				}
			}
			return valid;
		}

		/// <summary>
		/// 削除データかどうか
		/// </summary>
		/// <returns>チェック結果 true:削除/false:維持</returns>
		public bool IsDeletedData()
		{
			// A deletion flag of 1 on either the condition or its job marks this row deleted;
			// other flag values do not.
			return (
						// 対応するトリガ条件データが削除されていれば削除データ
						1 == m_triggerConditionsData.DeleteFlg
						// ジョブが削除されていれば削除データ
					|| 1 == m_jobsData.DeleteFlg
			);
		}

		/// <summary>
		/// デバイスタグIDとコンポーネントIDを指定して、当登録データが、そのデバイスタグIDとコンポーネントIDのコンポーネントを使用しているかどうか
		/// </summary>
		/// <param name="deviceTagID">デバイスタグID</param>
		/// <param name="componentID">コンポーネントID</param>
		/// <returns>チェック結果 true:使用している/false:使用していない</returns>
		public bool IsUsedComponent(ushort deviceTagID, ushort componentID)
		{

			bool isUsed = false;

			List<CompornentsReferenceIDInfo> lsComponentReferenceIDInfo = new List<CompornentsReferenceIDInfo>();

			// The first pair is always searched, even for an invalid row; the second pair only
			// when the multi-handshake condition holds.
			lsComponentReferenceIDInfo.AddRange(m_startRequiestDataSelect.GetComponentReferenceIDInfo());
			lsComponentReferenceIDInfo.AddRange(m_endResponseDataSelect.GetComponentReferenceIDInfo());

			if (IsValidMultiHandshakeData())
			{
				lsComponentReferenceIDInfo.AddRange(m_startRequiest2DataSelect.GetComponentReferenceIDInfo());
				lsComponentReferenceIDInfo.AddRange(m_endResponse2DataSelect.GetComponentReferenceIDInfo());
			}

			// A match needs both the device tag ID and the component ID to agree on the same
			// entry.
			if (lsComponentReferenceIDInfo.Exists(
				(CompornentsReferenceIDInfo info) =>
				{
					return info.DeviceTagID == deviceTagID && info.ComponentID == componentID;
				}
				))
			{
				isUsed = true;
			}
			return isUsed;
		}

		/// <summary>
		/// 開始要求は有効なクラスコードかどうか
		/// </summary>
		/// <returns>チェック結果 true:有効／false:無効</returns>
		public bool CheckStartRequestClassCode()
		{
			return CheckResponse(m_startRequiestDataSelect);
		}

		/// <summary>
		/// 終了応答は有効なクラスコードかどうか
		/// </summary>
		/// <returns>チェック結果 true:有効／false:無効</returns>
		public bool CheckEndRequestClassCode()
		{
			return CheckResponse(m_endResponseDataSelect);
		}

		/// <summary>
		/// 開始要求2は有効なクラスコードかどうか
		/// </summary>
		/// <returns>チェック結果 true:有効／false:無効</returns>
		public bool CheckStartRequest2ClassCode()
		{

			// When the second pair is unused, the check passes without touching the error list.
			bool ret = true;

			if (IsValidMultiHandshakeData())
			{
				ret = CheckResponse(m_startRequiest2DataSelect);
			}

			return ret;
		}

		/// <summary>
		/// 終了応答2は有効なクラスコードかどうか
		/// </summary>
		/// <returns>チェック結果 true:有効／false:無効</returns>
		public bool CheckEndRequest2ClassCode()
		{
			// Same rule as for the second start request: an unused second pair passes.
			bool ret = true;

			if (IsValidMultiHandshakeData())
			{
				ret = CheckResponse(m_endResponse2DataSelect);
			}

			return ret;
		}

		/// <summary>
		/// 開始要求と終了応答の組合せ確認
		/// もし、開始要求と終了応答が同じ場合はウォーニングとします。
		/// </summary>
		/// <returns>チェック結果 true:有効／false:無効</returns>
		public bool CheckCombination()
		{
			// An identical first start request and end response make the result false but add no
			// error entry, unlike the second-pair clash below.
			bool ret = true;

			// 開始要求と終了応答は同じ伝達要求かどうか
			if (m_startRequiestDataSelect.IsEqualData(m_endResponseDataSelect))
			{
				ret = false;
			}

			if (IsValidMultiHandshakeData())
			{
				// Start requests 1 and 2 clash only when tag ID, data ID and class code all match;
				// error 9490 then names the first start request's column.
				if (this.StartRequiestDataTagId == this.StartRequiest2DataTagId
					&& this.StartRequiestDataId == this.StartRequiest2DataId)
				{
					if (this.StartRequiestClassCode == this.StartRequiest2ClassCode)
					{
						ret = false;
						m_errorInfo.Add(9490, this, m_startRequiestDataSelect.ColumnName);
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// 終了応答の重複確認
		/// </summary>
		/// <returns>チェック結果 true:有効／false:無効</returns>
		public bool CheckEndResponseDuplicate()
		{
			// The first end response is tested in order. If the helper reports it already used as
			// a handshake component, that is recorded; only otherwise is it compared with its own
			// start request. Each hit adds error 9490 on the end response column concerned.
			bool ret = true;

			// ハンドシェイクの終了応答(ACK)
			if (m_dataLinkHelper.IsUseHandshakeComponent(this.EndResponseDataTagId, this.EndResponseDataId, true))
			{
				ret = false;
				m_errorInfo.Add(9490, this, m_endResponseDataSelect.ColumnName);
			}
			else if (this.EndResponseDataTagId == this.StartRequiestDataTagId
				&& this.EndResponseDataId == this.StartRequiestDataId)
			{
				if (this.EndResponseClassCode == this.StartRequiestClassCode)
				{
					ret = false;
					m_errorInfo.Add(9490, this, m_endResponseDataSelect.ColumnName);
				}
			}
			if (IsValidMultiHandshakeData())
			{
				// The second-pair comparisons form one else-if chain, so at most one of them is
				// reported per call. The first branch whose tag and data IDs match decides, even
				// if its class codes differ.
				if (m_dataLinkHelper.IsUseHandshakeComponent(this.EndResponse2DataTagId, this.EndResponse2DataId, true))
				{
					ret = false;
					m_errorInfo.Add(9490, this, m_endResponse2DataSelect.ColumnName);
				}
				else if (this.EndResponseDataTagId == this.StartRequiest2DataTagId
					&& this.EndResponseDataId == this.StartRequiest2DataId)
				{
					if (this.EndResponseClassCode == this.StartRequiest2ClassCode)
					{
						ret = false;
						m_errorInfo.Add(9490, this, m_endResponseDataSelect.ColumnName);
					}
				}
				else if (this.EndResponseDataTagId == this.EndResponse2DataTagId
					&& this.EndResponseDataId == this.EndResponse2DataId)
				{
					if (this.EndResponseClassCode == this.EndResponse2ClassCode)
					{
						ret = false;
						m_errorInfo.Add(9490, this, m_endResponseDataSelect.ColumnName);
					}
				}
				else if (this.EndResponse2DataTagId == this.StartRequiest2DataTagId
					&& this.EndResponse2DataId == this.StartRequiest2DataId)
				{
					if (this.EndResponse2ClassCode == this.StartRequiest2ClassCode)
					{
						ret = false;
						m_errorInfo.Add(9490, this, m_endResponse2DataSelect.ColumnName);
					}
				}
				else if (this.EndResponse2DataTagId == this.StartRequiestDataTagId
					&& this.EndResponse2DataId == this.StartRequiestDataId)
				{
					if (this.EndResponse2ClassCode == this.StartRequiestClassCode)
					{
						ret = false;
						m_errorInfo.Add(9490, this, m_endResponse2DataSelect.ColumnName);
					}
				}
			}

			return ret;
		}

		/// <summary>
		/// 終了応答重複確認(全ジョブ)
		/// </summary>
		/// <param name="checkDatas">データリスト</param>
		/// <returns>チェック結果 true:有効／false:無効</returns>
		public bool CheckEndResponseDuplicate(List<TriggerHandshakeColumnsData> checkDatas)
		{
			// Counts the errors before the loop, so the result is false if any entry is added,
			// whichever row it is filed against.
			int oldErrorCount = m_errorInfo.Count();

			foreach (TriggerHandshakeColumnsData handsharke in checkDatas)
			{
				// Rows of the same job are skipped, which also skips this object itself when it is
				// in the list.
				if (this.JobId != handsharke.JobId)
				{
					// A clash with another job's end response is filed as 9082 against that other
					// row; a clash with its start request is filed as 9490 against this row.
					if (this.m_endResponseDataSelect.IsEqualValue(handsharke.m_endResponseDataSelect))
					{
						m_errorInfo.Add(9082, handsharke, handsharke.m_endResponseDataSelect.ColumnName);
					}
					if (this.m_endResponseDataSelect.IsEqualValue(handsharke.m_startRequiestDataSelect))
					{
						m_errorInfo.Add(9490, this, this.m_endResponseDataSelect.ColumnName);
					}

					// The other row's second pair is compared only when that row uses it, and this
					// row's second pair only when this row uses it.
					if (handsharke.IsValidMultiHandshakeData())
					{
						if (this.m_endResponseDataSelect.IsEqualValue(handsharke.m_endResponse2DataSelect))
						{
							m_errorInfo.Add(9082, handsharke, handsharke.m_endResponse2DataSelect.ColumnName);
						}
						if (this.m_endResponseDataSelect.IsEqualValue(handsharke.m_startRequiest2DataSelect))
						{
							m_errorInfo.Add(9490, this, this.m_endResponseDataSelect.ColumnName);
						}
					}

					if (IsValidMultiHandshakeData())
					{
						if (this.m_endResponse2DataSelect.IsEqualValue(handsharke.m_endResponseDataSelect))
						{
							m_errorInfo.Add(9082, handsharke, handsharke.m_endResponseDataSelect.ColumnName);
						}
						if (this.m_endResponse2DataSelect.IsEqualValue(handsharke.m_startRequiestDataSelect))
						{
							m_errorInfo.Add(9490, this, this.m_endResponse2DataSelect.ColumnName);
						}
						if (handsharke.IsValidMultiHandshakeData())
						{
							if (this.m_endResponse2DataSelect.IsEqualValue(handsharke.m_endResponse2DataSelect))
							{
								m_errorInfo.Add(9082, handsharke, handsharke.m_endResponse2DataSelect.ColumnName);
							}
							if (this.m_endResponse2DataSelect.IsEqualValue(handsharke.m_startRequiest2DataSelect))
							{
								m_errorInfo.Add(9490, this, this.m_endResponse2DataSelect.ColumnName);
							}
						}
					}
				}
			}
			return m_errorInfo.Count() == oldErrorCount;
		}


		/// <summary>
		/// 有効なデータセレクト制御リストを返す
		/// </summary>
		/// <param name="mode">取得モード</param>
		/// <returns>データセレクト制御リスト</returns>
		protected override List<DataSelectControl> GetValidDataSelectControl(DataSelectMode mode = DataSelectMode.Valid)
		{
			// Example: single handshake valid, multi not. Mode All returns all four controls,
			// Valid returns the first pair, and any other mode returns only the second pair,
			// because each validity is compared with whether the mode is Valid.
			List<DataSelectControl> resultList = new List<DataSelectControl>();

			// トリガがハンドシェイク（送受・送受送受）場合か、指定したモードではない場合は対象に設定
			bool validSingle = true;
			bool validMulti = true;
			if (DataSelectMode.All != mode)
			{
				validSingle = (
						(IsValidData() == (DataSelectMode.Valid == mode))
						);
				validMulti = (
						(IsValidMultiHandshakeData() == (DataSelectMode.Valid == mode))
						);
			}
			if (validSingle)
			{
				resultList.Add(m_startRequiestDataSelect);
				resultList.Add(m_endResponseDataSelect);
			}
			if (validMulti)
			{
				resultList.Add(m_startRequiest2DataSelect);
				resultList.Add(m_endResponse2DataSelect);
			}
			return resultList;
		}

		/// <summary>
		/// 有効な書込対象とするデータセレクト制御リストを返す
		/// </summary>
		/// <returns>データセレクト制御リスト</returns>
		protected override List<DataSelectControl> GetValidWriteDataSelectControl()
		{
			List<DataSelectControl> resultList = new List<DataSelectControl>();
			// Only end-response controls among the valid ones are write targets; start requests
			// are never returned.
			List<DataSelectControl> validList = GetValidDataSelectControl();

			// 終了応答
			foreach (DataSelectControl control in validList)
			{
				if (control.ColumnName == m_endResponseDataSelect.ColumnName ||
					control.ColumnName == m_endResponse2DataSelect.ColumnName)
				{
					resultList.Add(control);
				}
			}

			return resultList;
		}

		/// <summary>
		/// 高速アクセスのデバイスタグIDチェック
		/// </summary>
		/// <param name="control">対象のデータセレクト制御</param>
		/// <returns>true:対象／false:対象外</returns>
		protected override bool IsHighSpeedAccessControl(DataSelectControl control)
		{
			// True only when the job is a high-speed-access trigger, the control refers to a
			// device tag and it is a start request; end responses are never selected.
			bool ret = false;

			// チェックを実施する条件に該当する場合のみ
			if (m_jobsData.IsTriggerHighSpeedAccess() && control.IsDeviceTag())
			{
				// 開始要求のみ対象
				if (control.ColumnName == m_startRequiestDataSelect.ColumnName ||
						control.ColumnName == m_startRequiest2DataSelect.ColumnName)
				{
					ret = true;
				}
			}
			return ret;
		}

		/// <summary>
		/// バリデーションチェック
		/// </summary>
		/// <returns>チェック結果 true:OK/false:NG</returns>
		public override bool CheckValidity()
		{
			// && stops at the first failing check, so later checks add no errors once one fails.
			return
				CheckStartRequestClassCode()
				&& CheckEndRequestClassCode()
				&& CheckCombination()
				&& CheckStartRequest2ClassCode()
				&& CheckEndRequest2ClassCode();
		}

		/// <summary>
		/// ハンドシェイク制御テーブルのデータコード、タグID、デバイスIDが適切かどうか
		/// </summary>
		/// <param name="dataSelectControl">入力したハンドシェイク</param>
		/// <returns>チェック結果 true:OK/false:NG</returns>
		private bool CheckResponse(DataSelectControl dataSelectControl)
		{
			// validCodeList holds only 1 and invalidReferenceCodeList only 101; both go to
			// CheckDataSelect together with the handshake direction.
			List<ushort> validCodeList = new List<ushort>() { 1 };

			List<ushort> invalidReferenceCodeList = new List<ushort>() { 101 };

			int oldErrorCount = m_errorInfo.Count();

			DataSelectAnalyzer dataSelectAnalyzer = new DataSelectAnalyzer(m_dataLinkHelper);

			// 判定: 開始要求 ? 入力ハンドシェイク : 出力ハンドシェイク
			DataSelectAnalyzer.DataAttr attr;
			// Start requests, first or second, are checked as input handshakes and any other
			// control as an output handshake.
			if (dataSelectControl.ColumnName == m_startRequiestDataSelect.ColumnName
			 || dataSelectControl.ColumnName == m_startRequiest2DataSelect.ColumnName)
			{
				attr = DataSelectAnalyzer.DataAttr.InputHandshake;
			}
			else
			{
				attr = DataSelectAnalyzer.DataAttr.OutputHandshake;
			}

			if (!dataSelectAnalyzer.CheckDataSelect(dataSelectControl, validCodeList, invalidReferenceCodeList, null, attr))
			{
				// エラー情報追加
				m_errorInfo.Add(dataSelectAnalyzer.GetErrorInfo(), this);
			}

			// 高速アクセス確認
			CheckHighSpeedAccess(dataSelectControl);

			// The result is decided by error count, so anything added to m_errorInfo during this
			// call, by the analyzer or by CheckHighSpeedAccess, makes it false.
			return (m_errorInfo.Count() == oldErrorCount);
		}

		/// <summary>
		/// When CompareTo returns a negative value for the handshake format function, the
		/// second-pair columns are zeroed; the method returns true in either case.
		/// </summary>
		public override bool UpGradeProjectDataVersion(string major, string minor)
		{
			var version = DataVersion.CompareTo(
				DataVersion.FunctionNo.ProjectDataFormatVersionTriggerHandoshake, major, minor);
			if(version < 0)
			{
				// 転送要求2,応答2の初期化
				StartRequiest2ClassCode = 0;
				StartRequiest2DataTagId = 0;
				StartRequiest2DataId = 0;
				EndResponse2ClassCode = 0;
				EndResponse2DataTagId = 0;
				EndResponse2DataId = 0;
			}
			return true;
		}

	}
}
