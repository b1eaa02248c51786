/*
 * Wraps a TRG_APPNT row holding job, condition, appoint type, on and off times, and month, date,
 * week and day fields. It is paired with a TriggerConditionsColumnsData whose condition type
 * decides whether the row is valid. InitializeData writes default values. OptimaizeData resets or
 * normalizes the row depending on validity and type. GetDataVersion flags equal non-zero on and
 * off times. ChangeID remaps the condition ID, then the job ID.
 */
using System.Collections.Generic;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    ///--------------------------------
    /// <summary>
    /// 発生日時条件テーブルARRCESSORで利用するカラムデータクラス
    /// </summary>
    internal class TriggerAppointColumnsData : ColumnsData
    {
        /// <summary>
        /// Only the parameterless constructor sets this field. After the row constructor it stays
        /// null until the property is assigned, and IsValidData dereferences it.
        /// </summary>
        private TriggerConditionsColumnsData m_triggerConditionsData;
        public TriggerConditionsColumnsData TriggerConditionsData { get { return m_triggerConditionsData; } set { m_triggerConditionsData = value; } }
        /// <summary>
        /// ジョブID
        /// </summary>
        public ushort JobId
        {
            // Each property reads its column through the base ToUInt16 or ToInt16 helper, and each
            // setter stores the value boxed as the property's type.
            get { return ToUInt16(m_row["JB_ID"]); }
            set { m_row["JB_ID"] = value; }
        }
        /// <summary>
        /// 条件ID
        /// </summary>
        public ushort ConditionId
        {
            get { return ToUInt16(m_row["CND_ID"]); }
            set { m_row["CND_ID"] = value; }
        }
        /// <summary>
        /// 指定タイプコード
        /// </summary>
        public ushort AppointTypeCode
        {
            get { return ToUInt16(m_row["APP_TYP_CD"]); }
            set { m_row["APP_TYP_CD"] = value; }
        }
        /// <summary>
        /// on時「時」
        /// </summary>
        public short UpOffHour
        {
            get { return ToInt16(m_row["UP_OFF_HR"]); }
            set { m_row["UP_OFF_HR"] = value; }
        }
        /// <summary>
        /// on時「分」
        /// </summary>
        public short UpOffMinute
        {
            get { return ToInt16(m_row["UP_OFF_MIN"]); }
            set { m_row["UP_OFF_MIN"] = value; }
        }
        /// <summary>
        /// on時「秒」
        /// </summary>
        public short UpOffSecond
        {
            get { return ToInt16(m_row["UP_OFF_SEC"]); }
            set { m_row["UP_OFF_SEC"] = value; }
        }
        /// <summary>
        /// off時間「時」
        /// </summary>
        public short DownOffHour
        {
            get { return ToInt16(m_row["DWN_OFF_HR"]); }
            set { m_row["DWN_OFF_HR"] = value; }
        }
        /// <summary>
        /// off時間「分」
        /// </summary>
        public short DownOffMinute
        {
            get { return ToInt16(m_row["DWN_OFF_MIN"]); }
            set { m_row["DWN_OFF_MIN"] = value; }
        }
        /// <summary>
        /// off時間「秒」
        /// </summary>
        public short DownOffSecond
        {
            get { return ToInt16(m_row["DWN_OFF_SEC"]); }
            set { m_row["DWN_OFF_SEC"] = value; }
        }
        /// <summary>
        /// 月
        /// </summary>
        public short Month
        {
            get { return ToInt16(m_row["MNTH"]); }
            set { m_row["MNTH"] = value; }
        }
        /// <summary>
        /// 日
        /// </summary>
        public short Date
        {
            get { return ToInt16(m_row["DATE"]); }
            set { m_row["DATE"] = value; }
        }
        /// <summary>
        /// 週
        /// </summary>
        public short Week
        {
            get { return ToInt16(m_row["WEEK"]); }
            set { m_row["WEEK"] = value; }
        }
        /// <summary>
        /// 曜日
        /// </summary>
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
            // Creates a detached TRG_APPNT-shaped row that is not added to the temporary table.
            TableDefinition.CreateDataTable(1, "TRG_APPNT", out dt);
            Row = dt.NewRow();
            m_triggerConditionsData = new TriggerConditionsColumnsData();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="row">行データ</param>
        public TriggerAppointColumnsData(DataRow row)
        {
            // The parent condition data is not set here, so it must be assigned before
            // IsValidData, OptimaizeData or GetDataVersion is called.
            Row = row;
        }

        /// <summary>
        /// データテーブルからリスト情報を取得
        /// </summary>
        /// <param name="dt">データテーブル</param>
        /// <returns>種類別情報リスト</returns>
        public static List<TriggerAppointColumnsData> GetLists(DataTable dt)
        {
            List<TriggerAppointColumnsData> datas = new List<TriggerAppointColumnsData>();
            // Produces one wrapper per row, in table order, and none of them has a parent set.
            foreach (DataRow row in dt.Rows)
            {
                datas.Add(new TriggerAppointColumnsData(row));
            }
            return datas;
        }

        /// <summary>
        /// デフォルトに初期化をする
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="conditionID">条件ID</param>
        public void InitializeData(
            ushort jobID,
            ushort conditionID)
        {
            // The job and condition IDs are taken from the caller. Everything else gets fixed
            // defaults: type 1, on time 0:00:00, off time 0:00:01, month -1, date 1, week -1 and
            // day 127.
            this.JobId = jobID;
            this.ConditionId = conditionID;
            this.AppointTypeCode = 1;
            this.UpOffHour = 0;
            this.UpOffMinute 
                                  = 0;
            this.UpOffSecond 
                                  = 0;
            this.DownOffHour = 0;
            this.DownOffMinute 
                                  = 0;
            this.DownOffSecond 
                                  = 1;
            this.Month 
                                  = -1;
            this.Date 
                                  = 1;
            this.Week = -1; //週の指定条件は採用しない
            this.Day 
                                  = 127;
        }

        /// <summary>
        /// 格納情報の不整合を解消
        /// </summary>
        public override void OptimaizeData()
        {
            // If the parent check fails, the whole row is reset to the defaults, keeping only its
            // job and condition IDs.
            if (false == this.IsValidData())
            {
                this.InitializeData(this.JobId, this.ConditionId);
            }
            else if (2 == AppointTypeCode)
            {
                // For appoint type 2, only the six time fields are forced to the same values
                // InitializeData uses. The month, date, week and day fields are left as they are.
                this.UpOffHour = 0;
                this.UpOffMinute 
                                  = 0;
                this.UpOffSecond 
                                  = 0;
                this.DownOffHour = 0;
                this.DownOffMinute 
                                  = 0;
                this.DownOffSecond 
                                  = 1;
            }
        }

        /// <summary>
        /// プロジェクトデータのバージョン情報を取得
        /// </summary>
        /// <returns>バージョン情報</returns>
        public override DataVersion GetDataVersion()
        {
            // The returned DataVersion has no function flag unless the test below sets one.
            DataVersion result = new DataVersion();
            if (this.IsValidData())
            {
                // On and off times must match exactly and must not all be 0. For example, 1:30:00
                // with 1:30:00 sets UpOffSame, but 0:00:00 with 0:00:00 does not.
                if ((this.UpOffHour == this.DownOffHour) && (this.UpOffMinute == this.DownOffMinute) && (this.UpOffSecond == this.DownOffSecond)
                   && ((0 != this.UpOffHour) || (0 != this.UpOffMinute) || (0 != this.UpOffSecond)))
                    result.SetUsedFuncion(DataVersion.FunctionNo.UpOffSame);
            }
            return result;
        }
        /// <summary>
        /// 変換情報に基づいたプロパティのID交換処理
        /// </summary>
        /// <param name="changeIDinfo">ID変換情報</param>
        public override void ChangeID(List<ChangedIDInfo> changeIDinfo)
        {
            // The condition is remapped first because GetNewID looks it up under the current
            // JobId. If the job ID changed first, the lookup would use the new job ID.
            TriggerConditionsChangedIDInfo info1 = TriggerConditionsChangedIDInfo.GetTriggerConditionsChangedIDInfo(changeIDinfo);
            if (info1 != null)
            {
                if (info1.GetNewID(JobId, ConditionId))
                {
                    ConditionId = info1.NewTrigerConditionID;
                }
            }

            JobsChangedIDInfo info2 = JobsChangedIDInfo.GetJobsChangedIDInfo(changeIDinfo);
            if (info2 != null)
            {
                if (info2.GetNewID(JobId))
                {
                    // The job ID is replaced only when a mapping for the old ID exists.
                    JobId = info2.NewJobID;
                }
            }

        }
        /// <summary>
        /// 親テーブルと比較し、無効なデータかをチェック
        /// </summary>
        public bool IsValidData() { return m_triggerConditionsData.IsValidConditionTypeCode(2); }

        /// <summary>
        /// This check always passes for this table.
        /// </summary>
        public override bool CheckValidity()
        {
            return true;
        }
    }
}
