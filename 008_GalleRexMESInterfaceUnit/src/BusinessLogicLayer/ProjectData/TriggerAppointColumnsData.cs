/*
 * Holds one schedule-trigger row of the TRG_APPNT table and exposes its columns as typed
 * properties. Each property reads through the base class's ToUInt16 or ToInt16 and writes the raw
 * value back to m_row. An instance is built either around a fresh detached row from the table
 * definition or around an existing row via GetLists. Whether the stored schedule is kept depends
 * on the linked TriggerConditionsColumnsData: OptimaizeData resets the row to defaults unless that
 * condition passes type code 2. GetDataVersion flags a newer format only for valid rows whose up
 * and down offsets are equal and non-zero.
 */
using System.Collections.Generic;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
	/// <summary>
	/// スケジュールテーブルデータ格納クラス
	/// </summary>
	internal class TriggerAppointColumnsData : ColumnsData
	{
		/// <summary>トリガ条件テーブル</summary>
		private TriggerConditionsColumnsData m_triggerConditionsData = null;

		/// <summary>
		/// トリガ条件テーブル
		/// </summary>
		public TriggerConditionsColumnsData TriggerConditionsData
		{
			// The row constructor does not create this object, so rows from GetLists need it
			// assigned before IsValidData, OptimaizeData or GetDataVersion, which all dereference
			// it.
			get { return m_triggerConditionsData; }
			set { m_triggerConditionsData = value; }
		}

		/// <summary>
		/// ジョブID
		/// </summary>
		public ushort JobId
		{
			get { return ToUInt16(m_row["JB_ID"]); }
			set { m_row["JB_ID"] = value; }
		}

		/// <summary>
		/// トリガ条件ID
		/// </summary>
		public ushort ConditionId
		{
			get { return ToUInt16(m_row["CND_ID"]); }
			set { m_row["CND_ID"] = value; }
		}

		/// <summary>
		/// 日時指定トリガ種別コード
		/// </summary>
		public ushort AppointTypeCode
		{
			get { return ToUInt16(m_row["APP_TYP_CD"]); }
			set { m_row["APP_TYP_CD"] = value; }
		}

		/// <summary>UPエッジオフセット指定（時）</summary>
		public short UpOffHour
		{
			get { return ToInt16(m_row["UP_OFF_HR"]); }
			set { m_row["UP_OFF_HR"] = value; }
		}

		/// <summary>UPエッジオフセット指定（分）</summary>
		public short UpOffMinute
		{
			get { return ToInt16(m_row["UP_OFF_MIN"]); }
			set { m_row["UP_OFF_MIN"] = value; }
		}

		/// <summary>UPエッジオフセット指定（秒）</summary>
		public short UpOffSecond
		{
			get { return ToInt16(m_row["UP_OFF_SEC"]); }
			set { m_row["UP_OFF_SEC"] = value; }
		}

		/// <summary>DOWNエッジオフセット指定（時）</summary>
		public short DownOffHour
		{
			get { return ToInt16(m_row["DWN_OFF_HR"]); }
			set { m_row["DWN_OFF_HR"] = value; }
		}

		/// <summary>DOWNエッジオフセット指定（分）</summary>
		public short DownOffMinute
		{
			get { return ToInt16(m_row["DWN_OFF_MIN"]); }
			set { m_row["DWN_OFF_MIN"] = value; }
		}

		/// <summary>DOWNエッジオフセット指定（秒）</summary>
		public short DownOffSecond
		{
			get { return ToInt16(m_row["DWN_OFF_SEC"]); }
			set { m_row["DWN_OFF_SEC"] = value; }
		}

		/// <summary>月</summary>
		public short Month
		{
			get { return ToInt16(m_row["MNTH"]); }
			set { m_row["MNTH"] = value; }
		}

		/// <summary>日</summary>
		public short Date
		{
			get { return ToInt16(m_row["DATE"]); }
			set { m_row["DATE"] = value; }
		}

		/// <summary>週</summary>
		public short Week
		{
			get { return ToInt16(m_row["WEEK"]); }
			set { m_row["WEEK"] = value; }
		}

		/// <summary>曜日</summary>
		public ushort Day
		{
			get { return ToUInt16(m_row["DAY"]); }
			set { m_row["DAY"] = value; }
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public TriggerAppointColumnsData()
		{
			DataTable dt = new DataTable();

			// CreateDataTable supplies the TRG_APPNT schema through its out parameter; NewRow then
			// yields a row with those columns that is not added to the table's Rows.
			TableDefinition.CreateDataTable((ushort)EnumDataType.ProjectData, "TRG_APPNT", out dt);

			Row = dt.NewRow();

			// サブテーブルの初期化
			m_triggerConditionsData = new TriggerConditionsColumnsData();
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="row">データ行</param>
		public TriggerAppointColumnsData(DataRow row) : base()
		{
			// Wraps the given row itself, so property setters write straight into the caller's
			// DataTable.
			Row = row;
		}

		/// <summary>
		/// データリスト作成
		/// </summary>
		/// <param name="dt">データテーブル</param>
		/// <returns>データリスト</returns>
		public static List<TriggerAppointColumnsData> GetLists(DataTable dt)
		{
			// Builds one wrapper per row in table order; an empty table yields an empty list.
			List<TriggerAppointColumnsData> retList = new List<TriggerAppointColumnsData>();

			foreach (DataRow row in dt.Rows)
			{
				retList.Add(new TriggerAppointColumnsData(row));
			}
			return retList;
		}

		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="jobID">ジョブID</param>
		/// <param name="conditionID">トリガ条件ID</param>
		public void InitializeData(ushort jobID, ushort conditionID)
		{
			JobId = jobID;
			ConditionId = conditionID;
			// Defaults are type 1, up offset 00:00:00, down offset 00:00:01, Month and Week -1,
			// Date 1 and Day 127; only the job and condition IDs come from the caller.
			AppointTypeCode = 1;
			UpOffHour = 0;
			UpOffMinute = 0;
			UpOffSecond = 0;
			DownOffHour = 0;
			DownOffMinute = 0;
			DownOffSecond = 1;
			Month = -1;
			Date = 1;
			Week = -1;
			Day = 127;
		}

		/// <summary>
		/// データ最適化
		/// </summary>
		public override void OptimaizeData()
		{
			// A row whose trigger condition is not type 2 is reset wholesale, keeping only its job
			// and condition IDs, and the method returns before the type-2 offset step.
			if (!IsValidData())
			{
				InitializeData(JobId, ConditionId);
				return;
			}
			// For appointment type 2 the offsets are forced back to their defaults, up 00:00:00
			// and down 00:00:01, whatever was stored.
			if (2 == AppointTypeCode)
			{
				UpOffHour = 0;
				UpOffMinute = 0;
				UpOffSecond = 0;
				DownOffHour = 0;
				DownOffMinute = 0;
				DownOffSecond = 1;
			}
		}

		/// <summary>
		/// データバージョン(形式番号)を取得
		/// </summary>
		/// <returns>データバージョン</returns>
		public override DataVersion GetDataVersion()
		{
			DataVersion dataVersion = new DataVersion();

			if (IsValidData())
			{
				// Example: up 01:30:00 with down 01:30:00 sets the flag; up and down both 00:00:00
				// do not, and neither do the defaults, because down second 1 differs from up
				// second 0.
				if (this.UpOffHour == this.DownOffHour &&
					this.UpOffMinute == this.DownOffMinute &&
					this.UpOffSecond == this.DownOffSecond)
				{
					if (this.UpOffHour != 0 ||
						this.UpOffMinute != 0 ||
						this.UpOffSecond != 0)
					{
						// 【第2刻版以降】特定時刻から指定期間起動オフセット時間可変
						dataVersion.SetUsedFuncion(DataVersion.FunctionNo.ProjectDataFormatVersionChangeableOffsetTime);
					}
				}
			}

			return dataVersion;
		}

		/// <summary>
		/// ID変更
		/// </summary>
		/// <param name="changeIDinfo">ID変更情報</param>
		public override void ChangeID(List<ChangedIDInfo> changeIDinfo)
		{
			// The condition ID is remapped first, looked up with the still-old JobId; remapping
			// the job first would make GetNewID search under the new job ID.
			TriggerConditionsChangedIDInfo condition =
				TriggerConditionsChangedIDInfo.GetTriggerConditionsChangedIDInfo(changeIDinfo);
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
		}

		/// <summary>
		/// データが有効かどうか
		/// </summary>
		/// <returns>チェック結果 true:有効／false:無効</returns>
		public bool IsValidData()
		{
			// Validity rests entirely on the linked trigger condition checked against type code 2,
			// not on this row's own columns.
			return m_triggerConditionsData.IsValidConditionTypeCode(2);
		}

		/// <summary>
		/// バリデーションチェック
		/// </summary>
		/// <returns>チェック結果 true:OK/false:NG</returns>
		public override bool CheckValidity()
		{
			// No column checks are made here, so this row always passes.
			return true;
		}
	}
}
