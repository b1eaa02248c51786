/*
 * Holds one row of the TRG_VLCG table, which names the device tag or data a value-change trigger
 * condition watches for a job. Property accessors read and write that row's columns directly. A
 * DataSelectControl bound to the same row handles ID remapping and checks of the target. Validity,
 * deletion and high-speed decisions depend on the linked trigger-condition and job data, so
 * TriggerConditionsData must be assigned before IsValidData, OptimaizeData, IsDeletedData or
 * IsHighSpeedAccessControl are called on an object built from an existing row. When a check fails,
 * CheckTargetClassCode records errors in the inherited error collection and returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
     internal class TriggerValueChangeColumnsData : ColumnsData
    {
        /// <summary>
        /// ジョブデータ
        /// </summary>
        private JobsColumnsData m_jobsData;

        /// <summary>
        /// トリガ条件データ
        /// </summary>
        private TriggerConditionsColumnsData m_triggerConditionsData;

        /// <summary>
        /// 参照先データ選択
        /// </summary>
        private DataSelectControl m_targetDataSelect;

        #region (プロパティ)
        /// <summary>
        /// トリガ条件データ
        /// </summary>
        public TriggerConditionsColumnsData TriggerConditionsData
        {
            get
            {
                return m_triggerConditionsData;
            }
            set
            {
                // Setting the trigger conditions also replaces the cached job data with that
                // condition's JobsData. This keeps deletion and high-speed checks in step with the
                // condition that owns this row.
                m_triggerConditionsData = value;
                m_jobsData = m_triggerConditionsData.JobsData;
            }
        }

        /// <summary>
        /// ジョブID
        /// </summary>
        public ushort JobId
        {
            get
            {
                // Each ID property reads and writes its column in m_row directly, so changes land
                // in the underlying DataRow at once.
                return ToUInt16(m_row["JB_ID"]);
            }
            set
            {
                m_row["JB_ID"] = value;
            }
        }
        /// <summary>
        /// 条件ID
        /// </summary>
        public ushort ConditionId
        {
            get
            {
                return ToUInt16(m_row["CND_ID"]);
            }
            set
            {
                m_row["CND_ID"] = value;
            }
        }
        /// <summary>
        /// 参照先対象区分
        /// </summary>
        public ushort TargetClassCode
        {
            get
            {
                return ToUInt16(m_row["TRGT_CLS_CD"]);
            }
            set
            {
                m_row["TRGT_CLS_CD"] = value;
            }
        }

        /// <summary>
        /// 参照先デバイスタグID
        /// </summary>
        public ushort TargetDataTagId
        {
            get
            {
                return ToUInt16(m_row["TRGT_DT_TG_ID"]);
            }
            set
            {
                m_row["TRGT_DT_TG_ID"] = value;
            }
        }

        /// <summary>
        /// コンポーネント参照先コードとエレメントの接続データID
        /// </summary>
        public ushort TargetDataId
        {
            get
            {
                return ToUInt16(m_row["TRGT_DT_ID"]);
            }
            set
            {
                m_row["TRGT_DT_ID"] = value;
            }
        }

        #endregion

        #region (公開メソッド)


        #region 生成・破棄関連

        /// <summary>
        /// ファイル読み込み時のコンストラクタ
        /// </summary>
        public TriggerValueChangeColumnsData()
        {
            DataTable dataTable = new DataTable();
            // Builds an empty table with the TRG_VLCG schema so the new row gets the right
            // columns. This constructor creates blank job and condition objects but does not
            // create m_targetDataSelect or set m_dataLinkHelper.
            TableDefinition.CreateDataTable(1, "TRG_VLCG", out dataTable);
            Row = dataTable.NewRow();

            //jobsデータの初期化
            m_jobsData = new JobsColumnsData();

            //trigger_conditionsデータの初期化
            m_triggerConditionsData = new TriggerConditionsColumnsData();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="row">データ行</param>
        /// <param name="dataLinkHelper">データリンクヘルパ</param>
        public TriggerValueChangeColumnsData(DataRow row, DataLinkHelper dataLinkHelper)
        {
            Row = row;
            m_dataLinkHelper = dataLinkHelper;
            // The selector is bound to the same row as this object, so its reads and edits of the
            // target columns and the properties here work on the same data.
            m_targetDataSelect = new DataSelectControl(m_row, "TRGT_CLS_CD", "TRGT_DT_TG_ID", "TRGT_DT_ID", string.Empty, string.Empty, "TRGT_CLS_CD");
        }

        /// <summary>
        /// TriggerAccess
        /// </summary>
        /// <param name="dt">DataTable</param>
        /// <param name="dataLinkHelper">データリンクヘルパ</param>
        /// <returns>TriggerValueChangeColumnsDataのリスト</returns>
        public static List<TriggerValueChangeColumnsData> GetLists(DataTable dt, DataLinkHelper dataLinkHelper = null)
        {
            // Creates one object per row, in table order, all sharing the given helper. An empty
            // table gives an empty list.
            List<TriggerValueChangeColumnsData> result = new List<TriggerValueChangeColumnsData>();
            foreach (DataRow row in dt.Rows)
            {
                result.Add(new TriggerValueChangeColumnsData(row, dataLinkHelper));
            }
            return result;
        }
        #endregion

        #region 初期化関連
        /// <summary>
        ///  データの初期化
        /// </summary>
        public void InitializeData(ushort jobID, ushort conditionID)
        {
            //各種IDに関する設定
            JobId = jobID;
            ConditionId = conditionID;
            // Keeps the job and condition IDs but clears the target to class NONE with tag and
            // data IDs of 0. OptimaizeData relies on this to drop a target that is no longer
            // valid.
            TargetClassCode = (ushort)CodeCnv.ACCESS_DATA_CLASS.NONE;
            TargetDataId = 0;
            TargetDataTagId = 0;
        }
        #endregion

        #region データ変更関連
        /// <summary>
        /// データの最適化
        /// 必要に応じて、参照データを初期化する
        /// </summary>
        public override void OptimaizeData()
        {
            if (!IsValidData())
            {
                // The current JobId and ConditionId are passed back in, so only the target columns
                // change.
                InitializeData(JobId, ConditionId);
            }
        }

        /// <summary>
        /// データの有効性確認
        /// </summary>
        /// <returns></returns>
        public bool IsValidData()
        {
            // Validity depends only on whether the linked trigger condition accepts condition type
            // code 6. The target columns of this row are not looked at.
            return m_triggerConditionsData.IsValidConditionTypeCode(6);
        }

        /// <summary>
        /// データが削除されているかどうか
        /// </summary>
        /// <returns></returns>
        public bool IsDeletedData()
        {
            // The row counts as deleted when either its trigger condition or its job has DeleteFlg
            // 1.
            return 1 == m_triggerConditionsData.DeleteFlg || 1 == m_jobsData.DeleteFlg;
        }


        /// <summary>
        /// ID変更に追従
        /// </summary>
        /// <param name="changeIDinfo"></param>
        public override void ChangeID(List<ChangedIDInfo> changeIDinfo)
        {
            TriggerConditionsChangedIDInfo mpcpTriggerConditionInfo = TriggerConditionsChangedIDInfo.GetTriggerConditionsChangedIDInfo(changeIDinfo);
            // The condition is looked up with the old JobId, so it must be remapped before JobId
            // changes below. Reversing the order would search with the new job ID.
            if (null != mpcpTriggerConditionInfo && mpcpTriggerConditionInfo.GetNewID(JobId, ConditionId))
            {
                ConditionId = mpcpTriggerConditionInfo.NewTrigerConditionID;
            }

            JobsChangedIDInfo mpcpJobsInfo = JobsChangedIDInfo.GetJobsChangedIDInfo(changeIDinfo);
            if (null != mpcpJobsInfo && mpcpJobsInfo.GetNewID(JobId))
            {
                JobId = mpcpJobsInfo.NewJobID;
            }
            // Remapping of the target tag or data ID is left to the selector, which shares this
            // row.
            m_targetDataSelect.ChangeID(changeIDinfo);
        }




        #endregion

        #region チェック関連
        /// <summary>
        /// トリガ種別のチェック
        /// </summary>
        /// <returns></returns>
        public bool IsValidTriggerAccessTypeCode()
        {
            // True when the selector's target is a device tag. The job-level
            // IsValidTriggerAccessTypeCode in DataLinkHelper can use this check.
            return m_targetDataSelect.IsDeviceTag();
        }
        /// <summary>
        /// トリガバッファリングのチェック項目
        /// </summary>
        /// <returns></returns>
        public bool CheckTriggerBuffering()
        {
            // Has no conditions and returns true in every case.
            return true;
        }

        /// <summary>
        /// 参照先のチェック
        /// </summary>
        /// <returns></returns>
        public bool CheckTargetClassCode()
        {
            // Only input and output device tags are listed as allowed target classes.
            List<ushort> TargetClassCodeList = new List<ushort> { 
                (ushort)CodeCnv.ACCESS_DATA_CLASS.INPUT_DEVICE_TAG
                , (ushort)CodeCnv.ACCESS_DATA_CLASS.OUTPUT_DEVICE_TAG
            };


            // Passed to CheckDataSelect as the permitted codes for a single-item selection. The
            // values are used exactly as listed.
            List<ushort> SearchWidthList_Single = new List<ushort> { 
                101
                , 102
                , 104
                , 103
                , 105
                , 106
                , 107
                , 201
                , 202
                , 301
                , 303
            };

            // The error count is taken before the checks, so the result reflects only errors added
            // during this call.
            int orgErrCnt = m_errorInfo.Count();


            //入力先
            DataSelectAnalyzer targetAnalyzer = new DataSelectAnalyzer(m_dataLinkHelper);
            // The target is checked as input data against the allowed classes and codes. A failure
            // adds the analyzer's error info against this object.
            if (!targetAnalyzer.CheckDataSelect(m_targetDataSelect, TargetClassCodeList, SearchWidthList_Single, null, DataSelectAnalyzer.DataAttr.Input))
            {
                m_errorInfo.Add(targetAnalyzer.GetErrorInfo(), this);
            }
            // Runs after the selection check, and the count comparison below covers both steps.
            CheckHighSpeedAccess(m_targetDataSelect);

            // True only if neither step added an error. For example, a count of 2 before and 3
            // after returns false.
            return m_errorInfo.Count() == orgErrCnt;
        }
        /// <summary>
        /// 入力値(保存データ)が該当の変数・デバイスタグかどうか
        /// </summary>
        /// <returns></returns>
        public override bool CheckValidity()
        {
            return CheckTargetClassCode();
        }
        #endregion


        #endregion
        #region (プロテクト)
        /// <summary>
        /// データ選択のうち、モードに従ったものを、有効・無効の指定に従って返す。
        /// </summary>
        /// <param name="mode">valid</param>
        /// <returns></returns>
        protected override System.Collections.Generic.List<DataSelectControl> GetValidDataSelectControl(DataSelectMode mode = DataSelectMode.Valid)
        {
            List<DataSelectControl> controls = new List<DataSelectControl>();
            bool isAdd = true;
            if (DataSelectMode.All != mode)
            {
                // With mode Valid the selector is returned only when IsValidData is true. With any
                // other mode except All, it is returned only when the data is invalid. All always
                // returns it.
                isAdd = (IsValidData() == (DataSelectMode.Valid == mode));
            }
            if (isAdd)
            {
                controls.Add(m_targetDataSelect);
            }

            return controls;
        }

        /// <summary>
        /// アクセス設定とデータ指定の状況で、高速アクセスかどうか判定する
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        protected override bool IsHighSpeedAccessControl(DataSelectControl control)
        {
            bool isHighSpeed = false;
            // High-speed access needs both the job's trigger high-speed setting and a device-tag
            // target. A variable target is never high-speed, whatever the job setting.
            if (m_jobsData.IsTriggerHighSpeedAccess() && control.IsDeviceTag())
            {
                isHighSpeed = true;
            }
            return isHighSpeed;
        }
        #endregion
    }
}
