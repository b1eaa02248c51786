/*
 * Wraps one row of the TRG_CND trigger-condition table, reading and writing its columns as ushort
 * properties, and pairs it with the owning job so that job-dependent rules can be checked. Most
 * rules depend on numeric codes: the condition type code (3, 5 and 6 each have special handling)
 * and the job's trigger combination code (1–4, where 4 also splits conditions by Order). The check
 * methods record their errors in the inherited m_errorInfo. Each one decides success by comparing
 * the error count before and after, so earlier entries do not affect its result. ChangeID rewrites
 * the job and condition IDs from a list of ID change infos.
 */
using System.Collections.Generic;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// トリガ条件データクラス
    /// </summary>
    internal class TriggerConditionsColumnsData : ColumnsData
    {
        /// <summary>
        /// ジョブ
        /// </summary>
        JobsColumnsData m_jobsData;

        /// <summary>
        /// ジョブ
        /// </summary>
        public JobsColumnsData JobsData
        {
            get { return m_jobsData; }
            set { m_jobsData = value; }
        }

        /// <summary>
        /// ジョブID
        /// </summary>
        public ushort JobId
        {
            // Each property reads and writes the wrapped row's column directly, so changes land in
            // the DataRow itself, and ToUInt16 converts the stored value.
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
        /// 条件設定区分
        /// </summary>
        public ushort ConditionTypeCode
        {
            get { return ToUInt16(m_row["CND_TYP_CD"]); }
            set { m_row["CND_TYP_CD"] = value; }
        }

        /// <summary>
        /// 優先順位
        /// </summary>
        public ushort Order
        {
            get { return ToUInt16(m_row["ODR"]); }
            set { m_row["ODR"] = value; }
        }

        /// <summary>
        /// 削除フラグ
        /// </summary>
        public ushort DeleteFlg
        {
            get { return ToUInt16(m_row["DLT_FG"]); }
            set { m_row["DLT_FG"] = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TriggerConditionsColumnsData()
        {
            DataTable dt;
            // Builds a one-table schema named TRG_CND and takes a new row from it. NewRow does not
            // add the row to the table, so this instance starts detached.
            TableDefinition.CreateDataTable(1, "TRG_CND", out dt);
            Row = dt.NewRow();

            // Only this constructor creates a JobsColumnsData. The row-based constructor leaves
            // m_jobsData null, so JobsData must be assigned before any method that reads it (the
            // precondition, combination, access and buffering checks).
            m_jobsData = new JobsColumnsData();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="row">行インスタンス</param>
        /// <param name="dataLinkHelper">データリンクヘルパーインスタンス</param>
        public TriggerConditionsColumnsData(DataRow row, DataLinkHelper dataLinkHelper)
        {
            Row = row;
            m_dataLinkHelper = dataLinkHelper;
        }

        /// <summary>
        /// TriggerConditionsColumnsDataクラスのリストを作成（ staticメソッド ）
        /// </summary>
        /// <param name="dt">テーブルデータ</param>
        /// <param name="dataLinkHelper">データリンクヘルパーインスタンス</param>
        /// <returns>変換後のTriggerConditionsColumnsDataクラスのリスト</returns>
        public static List<TriggerConditionsColumnsData> GetLists(DataTable dt, DataLinkHelper dataLinkHelper = null)
        {
            var lists = new List<TriggerConditionsColumnsData>();
            // Creates one wrapper per row, in table order, and all of them share the same
            // dataLinkHelper, which may be null.
            foreach (DataRow row in dt.Rows)
            {
                lists.Add(new TriggerConditionsColumnsData(row, dataLinkHelper));
            }

            return lists;
        }

        /// <summary>
        /// データを初期化 
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="conditionID">条件ID</param>
        public void InitializeData(ushort jobID, ushort conditionID)
        {
            // Resets the condition to its defaults: type 1, order 0, not deleted.
            JobId = jobID;
            ConditionId = conditionID;
            ConditionTypeCode = 1;   // DefaultValue
            Order = 0;
            DeleteFlg = 0;
        }
        /// <summary>
        /// 使用している機能番号のセットを取得
        /// </summary>
        /// <returns>使用している機能番号のセット</returns>
        public override DataVersion GetDataVersion()
        {
            var dataVersion = new DataVersion();

            // Only condition type 6 marks a function (DA09) as used. Every other type returns a
            // DataVersion with nothing set.
            if (6 == ConditionTypeCode)
            {
                dataVersion.SetUsedFuncion(DataVersion.FunctionNo.DA09);
            }

            return dataVersion;
        }

        /// <summary>
        /// ID増減データ変更処理
        /// </summary>
        /// <param name="changeIDinfo">ID増減情報</param>
        public override void ChangeID(List<ChangedIDInfo> changeIDinfo)
        {
            TriggerConditionsChangedIDInfo triggerConditionsChangedInfo;
            // The trigger-condition mapping is looked up with the current JobId before the job
            // mapping below replaces it, so the pair matches the keys the mapping was built from.
            // Swapping the two blocks would look up conditions under the new job ID.
            triggerConditionsChangedInfo = TriggerConditionsChangedIDInfo.GetTriggerConditionsChangedIDInfo(changeIDinfo);
            if (null != triggerConditionsChangedInfo)
            {
                if (triggerConditionsChangedInfo.GetNewID(JobId, ConditionId))
                {
                    ConditionId = triggerConditionsChangedInfo.NewTrigerConditionID;
                }
            }

            JobsChangedIDInfo jobsChangedInfo;
            jobsChangedInfo = JobsChangedIDInfo.GetJobsChangedIDInfo(changeIDinfo);
            // A null result means the list carries no job changes, and the job ID is left as it
            // is.
            if (null != jobsChangedInfo)
            {
                if (jobsChangedInfo.GetNewID(JobId))
                {
                    JobId = jobsChangedInfo.NewJobID;
                }
            }

        }
        /// <summary>
        /// 指定した条件設定区分か?
        /// </summary>
        /// <param name="conditionTypeCode">条件設定区分</param>
        /// <returns>
        /// true:指定した条件設定区分です
        /// </returns>
        public bool IsValidConditionTypeCode(ushort conditionTypeCode)
        {
            return (conditionTypeCode == ConditionTypeCode);
        }

        /// <summary>
        /// トリガアクセスで使用できる条件設定区分か?
        /// </summary>
        /// <returns>
        /// true:使用できます
        /// </returns>
        public bool IsValidTriggerAccessTypeCode()
        {
            // Only condition type 5 qualifies.
            return (5 == ConditionTypeCode); 
        }

        /// <summary>
        /// 「プリコンディション複数条件」のプリコンディションか?
        /// </summary>
        /// <returns>
        /// true:「そうだ」
        /// </returns>
        public bool IsPreConditionOfPreConditionMultiEvent()
        {
            bool retValue = false;

            // Under combination code 4, Order up to 4 counts as a precondition and anything above
            // 4 as a multi-event condition. For example, Order 3 returns true here and false in
            // IsMultiEventOfPreConditionMultiEvent, Order 5 does the reverse, and Order 0 also
            // passes this test.
            if (4 == m_jobsData.TriggerCombinationCode &&                     //「プリコンディション複数条件」であること
                4 >= Order)                                                   //トリガ数内であること
            {
                //「プリコンディション複数条件」のプリコンディションです
                retValue = true;
            }

            return retValue;
        }

        /// <summary>
        /// 「プリコンディション複数条件」のイベント条件(複数)か?
        /// </summary>
        /// <returns>
        /// true:「そうだ」
        /// </returns>
        public bool IsMultiEventOfPreConditionMultiEvent()
        {
            bool retValue = false;

            if (4 == m_jobsData.TriggerCombinationCode &&                     //「プリコンディション複数条件」であること
                4 < Order)                                                    //トリガ数外であること
            {
                //「プリコンディション複数条件」のイベント条件(複数)です
                retValue = true;
            }
            return retValue;
        }
        /// <summary>
        ///トリガ条件の組み合わせによるエラーのエラーID(組み合わせ)を取得
        /// </summary>
        /// <returns>トリガ条件の組み合わせによるエラーのエラーID</returns>
        public ushort GetCombinationErrorCode()
        {
            ushort ret=0;
            // Maps combination codes 1–4 to their error IDs. Any other code returns 0.
            switch (m_jobsData.TriggerCombinationCode)
            {
                case 1:

                    ret = 9081;
                    break;
                case 2:

                    ret = 9074;
                    break;
                case 3:

                    ret = 9075;
                    break;
                case 4:

                    ret = 9076;
                    break;
            }

            return ret;
        }
        /// <summary>
        /// トリガバッファリングチェック
        /// </summary>
        /// <returns>
        /// true:エラーなし
        /// </returns>
        public bool CheckTriggerBuffering()
        {
            // Shares its implementation with CheckConditionTypeCode, so both record error 9522 in
            // the same case.
            return CheckConditionTypeCodeAndTriggerBuffering();
        }

        /// <summary>
        /// 機能に対応していない条件設定区分をチェックする
        /// </summary>
        /// <returns>
        /// true:エラーなし
        /// </returns>
        public bool CheckConditionTypeCode()
        {
            // Counts errors before and after the call, so the result reflects only what this call
            // added.
            int tmpCount = m_errorInfo.Count();
            CheckConditionTypeCodeAndTriggerBuffering();
            return m_errorInfo.Count() == tmpCount;
        }

        /// <summary>
        /// 機能に対応していない条件設定区分×データアクセス種別をチェックする
        /// </summary>
        /// <returns>
        /// true:エラーなし
        /// </returns>
        public bool CheckConditionTypeDataAccess()
        {
            // The count is taken before the early return. Condition types other than 5 pass
            // immediately; for type 5, error 9080 is recorded against CND_TYP_CD when the job's
            // access type is 1 and its monitoring target is 2.
            int tmpCount = m_errorInfo.Count();
            if (5 != ConditionTypeCode)
            {
                return true;
            }
            if (1 == m_jobsData.TriggerAccessTypeCode && 
                2 == m_jobsData.MonitoringTargetCode)
            {
                m_errorInfo.Add(9080, this, "CND_TYP_CD");
            }

            return m_errorInfo.Count() == tmpCount;
        }

        /// <summary>
        /// データ妥当性チェック処理
        /// </summary>
        /// <returns>
        /// データ妥当性判定結果
        ///   true  : 正常
        ///   false : 異常
        /// </returns>
        public override bool CheckValidity()
        {
            // The non-short-circuit & runs both checks, so both errors can be recorded in one
            // pass.
            return CheckConditionTypeCode() & CheckConditionTypeDataAccess();
        }
        /// <summary>
        /// 機能に対応していない条件設定区分 をチェックする(実装)
        /// </summary>
        /// <returns>
        /// true:エラーなし
        /// </returns>
        private bool CheckConditionTypeCodeAndTriggerBuffering()
        {
            int tmpCount = m_errorInfo.Count();
            // Error 9522 is recorded only for condition type 5 on a job whose IsTriggerBuffering
            // returns true.
            if (5 == ConditionTypeCode && m_jobsData.IsTriggerBuffering())
            {
                m_errorInfo.Add(9522, this, "CND_TYP_CD");
            }

            return m_errorInfo.Count() == tmpCount;
        }
    }
}
