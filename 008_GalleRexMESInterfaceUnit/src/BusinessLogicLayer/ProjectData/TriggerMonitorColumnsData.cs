/*
 * Wraps one trigger-monitor row (the target data, the comparison operator and the value it is
 * compared with) as typed properties over the shared row held by ColumnsData. The row constructor
 * builds two DataSelectControl objects over the same row, one for the target columns and one for
 * the comparison columns; validation, ID remapping and high-speed access checks all go through
 * them. TriggerConditionsData must be assigned before IsValidData, IsDeletedData or
 * IsHighSpeedAccessControl run, because its setter also supplies the job data they read. Errors
 * found by the check methods go into m_errorInfo from the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// トリガ条件(監視)データ
    /// </summary>
    internal class TriggerMonitorColumnsData : ColumnsData
    {
        /// <summary>
        /// Taken from the trigger conditions whenever TriggerConditionsData is set, so it always
        /// belongs to the assigned condition rather than being set on its own.
        /// </summary>
        private JobsColumnsData m_jobsData;
        private TriggerConditionsColumnsData m_triggerConditionsData;
        /// <summary>
        /// Reads and writes the CMPRNG_* columns of m_row, including the constant and data-type
        /// columns.
        /// </summary>
        private DataSelectControl m_compairingDataSelect;
        /// <summary>
        /// Reads and writes the TRGT_* columns; it is given no constant or data-type column.
        /// </summary>
        private DataSelectControl m_targetDataSelect;
        #region プロパティ
        public TriggerConditionsColumnsData TriggerConditionsData
        {
            get
            {
                return m_triggerConditionsData;
            }
            set
            {
                // The job data is replaced together with the condition, so the pair held here
                // stays consistent.
                m_triggerConditionsData = value;
                m_jobsData = m_triggerConditionsData.JobsData;
            }
        }
        /// <summary>
        /// ジョブID
        /// </summary>
        public UInt16 JobId
        {
            get { return ColumnsData.ToUInt16(m_row["JB_ID"]); }
            set { m_row["JB_ID"] = value; }
        }
        /// <summary>
        /// トリガ条件ID
        /// </summary>
        public UInt16 ConditionId
        {
            get { return ColumnsData.ToUInt16(m_row["CND_ID"]); }
            set { m_row["CND_ID"] = value; }
        }
        /// <summary>
        /// 対象データクラスコード
        /// </summary>
        public UInt16 TargetClassCode
        {
            get { return ColumnsData.ToUInt16(m_row["TRGT_CLS_CD"]); }
            set { m_row["TRGT_CLS_CD"] = value; }
        }
        /// <summary>
        /// 対象データデータ型・タグ型 or タグ構造体テンプレートID
        /// </summary>
        public UInt16 TargetDataTagId
        {
            get { return ColumnsData.ToUInt16(m_row["TRGT_DT_TG_ID"]); }
            set { m_row["TRGT_DT_TG_ID"] = value; }
        }
        /// <summary>
        /// 対象データ
        /// </summary>
        public UInt16 TargetDataId
        {
            get { return ColumnsData.ToUInt16(m_row["TRGT_DT_ID"]); }
            set { m_row["TRGT_DT_ID"] = value; }
        }
        /// <summary>
        /// 比較種別コード
        /// </summary>
        public UInt16 CompairingTypeCode
        {
            get { return ColumnsData.ToUInt16(m_row["CMPRNG_TYP_CD"]); }
            set { m_row["CMPRNG_TYP_CD"] = value; }
        }
        /// <summary>
        /// 比較対象データクラスコード
        /// </summary>
        public UInt16 CompairingClassCode
        {
            get { return ColumnsData.ToUInt16(m_row["CMPRNG_CLS_CD"]); }
            set { m_row["CMPRNG_CLS_CD"] = value; }
        }
        /// <summary>
        /// 比較タグ
        /// </summary>
        public UInt16 CompairingDataTagId
        {
            get { return ColumnsData.ToUInt16(m_row["CMPRNG_DT_TG_ID"]); }
            set { m_row["CMPRNG_DT_TG_ID"] = value; }
        }
        /// <summary>
        /// 比較データ
        /// </summary>
        public UInt16 CompairingDataId
        {
            get { return ColumnsData.ToUInt16(m_row["CMPRNG_DT_ID"]); }
            set { m_row["CMPRNG_DT_ID"] = value; }
        }
        /// <summary>
        /// 比較定数
        /// </summary>
        public string CompairingConst
        {
            get { return ColumnsData.ToString(m_row["CMPRNG_CNST"]); }
            set { m_row["CMPRNG_CNST"] = value; }
        }
        /// <summary>
        /// 比較データ型コード
        /// </summary>
        public UInt16 CompairingDataTypeCode
        {
            get { return ColumnsData.ToUInt16(m_row["CMPRNG_DT_TYP_CD"]); }
            set { m_row["CMPRNG_DT_TYP_CD"] = value; }
        }
        #endregion

        #region 構築・消滅
        /// <summary>
        /// 空データを取得するためのコンストラクタ
        /// </summary>
        public TriggerMonitorColumnsData()
        {
            // 空のテーブルを作成して新しい行を取得する
            DataTable dt = new DataTable();
            // The new row comes from a table built to the TRG_MNTR definition, so every column the
            // properties index exists; NewRow does not add the row to that table.
            TableDefinition.CreateDataTable(1, "TRG_MNTR", out dt);
            Row = dt.NewRow();

            // No DataSelectControl is created here, so the check, ID-change and control-list
            // methods need an instance built with the row constructor.
            m_jobsData = new JobsColumnsData();
            m_triggerConditionsData = new TriggerConditionsColumnsData();
        }
        /// <summary>
        /// コンストラクターの作成
        /// </summary>
        /// <param name="row"></param>
        public TriggerMonitorColumnsData(DataRow row, DataLinkHelper dataLinkHelper)
        {
            Row = row;
            m_dataLinkHelper = dataLinkHelper;
        
            m_targetDataSelect = new DataSelectControl(m_row, "TRGT_CLS_CD", "TRGT_DT_TG_ID", "TRGT_DT_ID", String.Empty, String.Empty, "TRGT_CLS_CD");
            // The last argument, CMPRNG_CLS_CD, repeats the class-code column, just as the target
            // control repeats TRGT_CLS_CD.
            m_compairingDataSelect = new DataSelectControl(m_row, "CMPRNG_CLS_CD", "CMPRNG_DT_TG_ID", "CMPRNG_DT_ID", "CMPRNG_CNST", "CMPRNG_DT_TYP_CD", "CMPRNG_CLS_CD");
        }
        /// <summary>
        /// テーブルデータをもとにリストに格納
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static List<TriggerMonitorColumnsData> GetLists(DataTable dt, DataLinkHelper dataLinkHelper = null)
        {
            List<TriggerMonitorColumnsData> dataList = new List<TriggerMonitorColumnsData>();
            // Yields one wrapper per row in table order; an empty table gives an empty list, and
            // every wrapper shares the same dataLinkHelper, which may be null.
            foreach (DataRow row in dt.Rows)
            {
                dataList.Add(new TriggerMonitorColumnsData(row, dataLinkHelper));
            }
            return dataList;
        }
        #endregion

        #region メソッド

        /// <summary>
        /// 初期化処理
        /// </summary>
        public void InitializeData(UInt16 jobID, UInt16 conditionID)
        {
            JobId = jobID;
            ConditionId = conditionID;
            TargetClassCode = 0;
            TargetDataId = 0;
            TargetDataTagId = 0;
            // Every field except this comparison type is reset to zero or empty; 1 is the default
            // comparison type.
            CompairingTypeCode = 1; //既定
            CompairingClassCode = 0;
            CompairingDataTagId = 0;
            CompairingDataId = 0;
            CompairingConst = String.Empty;
            CompairingDataTypeCode = 0;
        }

        /// <summary>
        /// データを最適化
        /// </summary>
        public override void OptimaizeData()
        {
            if(!IsValidData())
            {
                // The existing job and condition IDs are passed back in, so an invalid row is
                // cleared but keeps its keys.
                InitializeData(JobId, ConditionId);
            }
        }
        /// <summary>
        /// IDを変更する
        /// </summary>
        /// <param name="changeIDinfo"></param>
        public override void ChangeID(List<ChangedIDInfo> changeIDinfo)
        {
            // ID管理の結果、IDが存在するものであれば値を変更する
            TriggerConditionsChangedIDInfo triggerConditionsChangedIDInfo =
                TriggerConditionsChangedIDInfo.GetTriggerConditionsChangedIDInfo(changeIDinfo);
            if(null != triggerConditionsChangedIDInfo)
            {
                // The condition lookup runs before the job remap below, so it still sees the old
                // JobId; swapping the two blocks would look up the condition under the new job ID.
                if (triggerConditionsChangedIDInfo.GetNewID(JobId, ConditionId))
                {
                    ConditionId = triggerConditionsChangedIDInfo.NewTrigerConditionID;
                }
            }
            JobsChangedIDInfo jobsChangedIDInfo = JobsChangedIDInfo.GetJobsChangedIDInfo(changeIDinfo);
            if (null != jobsChangedIDInfo)
            {
                if (jobsChangedIDInfo.GetNewID(JobId))
                {
                    JobId = jobsChangedIDInfo.NewJobID;
                }
            }

            // データの変更を設定
            m_compairingDataSelect.ChangeID(changeIDinfo);
            // Lets each data selection remap any IDs it refers to in its own columns.
            m_targetDataSelect.ChangeID(changeIDinfo);
        }

        public bool IsValidData()
        {
            // Validity depends only on whether the parent condition accepts condition type 1; the
            // row's own columns are not looked at.
            return m_triggerConditionsData.IsValidConditionTypeCode(1);
        }

        /// <summary>
        /// 削除されているデータ
        /// </summary>
        /// <returns></returns>
        public bool IsDeletedData()
        {
            // A monitor row counts as deleted when either its condition or its job is flagged,
            // even if the row itself is unchanged.
            return (1 == m_triggerConditionsData.DeleteFlg ||
                    1 == m_jobsData.DeleteFlg);
        }

        /// <summary>
        /// データ取得方法コード(タグ)を使用していること
        /// </summary>
        /// <returns></returns>
        public bool IsValidTriggerAccessTypeCode()
        {
            // True when either side of the comparison reads a device tag.
            return (m_targetDataSelect.IsDeviceTag() ||
                m_compairingDataSelect.IsDeviceTag());
        }

        public bool CheckTriggerBuffering()
        {
            return true;
        }

        public bool CheckTargetClassCode()
        {
            // The target side accepts only class codes 1 and 2, while the comparison side below
            // also accepts 101, 202 and 206.
            List<UInt16> acceptClassCode = new List<UInt16> {
                1,
                2,
            };
            List<UInt16> acceptDataType = new List<UInt16> {
                101,
                102,
                104,
                103,
                105,
                106,
                107,
                201,
                202,
                301,
                303,
            };
            // The error count is taken first, so the result is true only when m_errorInfo did not
            // grow during this method.
            int count = m_errorInfo.Count();
            DataSelectAnalyzer analyzer = new DataSelectAnalyzer(m_dataLinkHelper);
            if (!analyzer.CheckDataSelect(m_targetDataSelect, acceptClassCode, acceptDataType, null, DataSelectAnalyzer.DataAttr.Input))
            {
                m_errorInfo.Add(analyzer.GetErrorInfo(), this);
            }

            // Runs even when the data-selection check failed, so both kinds of error can be
            // recorded in one pass.
            CheckHighSpeedAccess(m_targetDataSelect);//ハイスピードアクセス

            return m_errorInfo.Count() == count;
        }

        public bool CheckCompairingClassCode()
        {
            List<UInt16> acceptClassCode = new List<UInt16> {
                1,
                2,
                101,
                202,
                206,
            };
            List<UInt16> acceptDataType = new List<UInt16> {
                101,
                102,
                104,
                103,
                105,
                106,
                107,
                201,
                202,
                301,
                303,
            };
            int count = m_errorInfo.Count();

            DataSelectAnalyzer analyzer = new DataSelectAnalyzer(m_dataLinkHelper);
            if (!analyzer.CheckDataSelect(m_compairingDataSelect, acceptClassCode, acceptDataType, null, DataSelectAnalyzer.DataAttr.Input))
            {
                m_errorInfo.Add(analyzer.GetErrorInfo(), this);
            }
            // As for the target, this runs whether or not the selection check passed.
            CheckHighSpeedAccess(m_compairingDataSelect);//ハイスピードアクセス
            return m_errorInfo.Count() == count;
        }

        public bool CheckMonitorOperation()
        {
            int count = m_errorInfo.Count();

            DataSelectAnalyzer analyzer = new DataSelectAnalyzer(m_dataLinkHelper);
            UInt16 targetDataType = analyzer.GetDataTypeCode(m_targetDataSelect);
            UInt16 compairingDataType = analyzer.GetDataTypeCode(m_compairingDataSelect);

            // The comparison side counts as a constant when it is neither a device tag nor a
            // global variable, and this changes how strictly type groups are matched.
            bool isConst = ((!m_compairingDataSelect.IsDeviceTag()) && !m_compairingDataSelect.IsGlobalVariables());
            if (!DataType.IsSameDataTypeGroup(targetDataType, compairingDataType, isConst))
            {
                //比較対象データの型が対象データと同じ型グループでない
                m_errorInfo.Add(9078, this, "TRGT_CLS_CD");
            }
            //対象データが文字型の場合、比較種別は「=」もしくは「≠」だけ
            if((101 == targetDataType) || DataType.IsString(targetDataType)) 
            {
                // Per the existing comment, codes 1 and 2 are the only comparison types allowed
                // for string-like targets.
                if (1 != CompairingTypeCode && 2 != CompairingTypeCode)
                {
                    m_errorInfo.Add(9077, this, "CMPRNG_TYP_CD");
                }
            }

            //比較対象データにコール式を指定した場合、対象データはデバイス
            if (202 == CompairingClassCode && !m_targetDataSelect.IsDeviceTag()) 
            {
                m_errorInfo.Add(9079, this, "TRGT_CLS_CD");
            }

            // All three rules are checked before returning, so one call can add up to three
            // errors.
            return m_errorInfo.Count() == count;
        }

        public override bool CheckValidity()
        {
            // The && chain stops at the first failing check, so a bad target leaves the comparison
            // and operator checks unrun and their errors unrecorded.
            return (CheckTargetClassCode() &&
                CheckCompairingClassCode() && 
                CheckMonitorOperation());
        }
        /// <summary>
        /// データ選択コントロールリストを取得
        /// </summary>
        /// <returns></returns>
        protected override List<DataSelectControl> GetValidDataSelectControl(DataSelectMode mode = DataSelectMode.Valid)
        {
            List<DataSelectControl> controlList = new List<DataSelectControl>();
            bool isAdd = true;
            // With All the controls are always returned; with Valid they are returned only for
            // valid data, and with any other mode only for invalid data. For example, mode Valid
            // and IsValidData false gives false == true, so the list is empty.
            if (DataSelectMode.All != mode)
            {
                isAdd = IsValidData() == (DataSelectMode.Valid == mode);
            }

            if (isAdd)
            {
                // Target is added before the comparison control, so callers see them in that
                // order.
                controlList.Add(m_targetDataSelect);
                controlList.Add(m_compairingDataSelect);
            }
            return controlList;
        }

        protected override bool IsHighSpeedAccessControl(DataSelectControl control)
        {
            bool isHighSpeedAccess = false;
            // Both conditions must hold: the job must enable trigger high-speed access, and the
            // control must read a device tag.
            if(m_jobsData.IsTriggerHighSpeedAccess() && control.IsDeviceTag())
            {
                isHighSpeedAccess = true;
            }
            return isHighSpeedAccess;
        }
        #endregion
    }
}
