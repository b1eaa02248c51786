/*
 * Wraps one row of the ACT table and exposes its columns as typed properties that read and write
 * that DataRow directly. A new row is built from the table definition by the parameterless
 * constructor. Existing rows are wrapped one by one by GetLists. InitializeData fills a row's keys
 * and zeroes the other columns. ChangeID remaps the action ID before the job ID. CheckValidity
 * runs the action-type rule, which adds any error to the shared m_errorInfo.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// The properties below have no storage of their own: each getter converts the current value of
    /// its column with ToUInt16, and each setter writes the value back into the same row.
    /// </summary>
    internal class ActionsColumnsData : ColumnsData
    {
        /// <summary>
        /// アクション種別
        /// </summary>
        public enum ActionType : ushort
        {
            DBConnection = Common.ConstCode.ACTION_TYPE_CODE_DB_COMMUNICATION,
            ExternalConnection = Common.ConstCode.ACTION_TYPE_CODE_EXTERNAL_COMMUNICATION,
            Operation = Common.ConstCode.ACTION_TYPE_CODE_OPERATION,
        }

        /// <summary>
        /// Only the parameterless constructor creates this object; a row wrapped by the DataRow
        /// constructor keeps it null until JobsData is assigned.
        /// </summary>
        private JobsColumnsData m_jobsData;

        public JobsColumnsData JobsData
        {
            get { return m_jobsData; }
            set { m_jobsData = value; }
        }
        public ushort JobId
        {
            get { return ToUInt16(m_row["JB_ID"]); }
            set { m_row["JB_ID"] = value; }
        }

        public ushort RoutineTypeCode
        {
            get { return ToUInt16(m_row["RTN_TYP_CD"]); }
            set { m_row["RTN_TYP_CD"] = value; }
        }

        public ushort ActionId
        {
            get { return ToUInt16(m_row["ACT_ID"]); }
            set { m_row["ACT_ID"] = value; }
        }

        public ushort ActionTypeCode
        {
            get { return ToUInt16(m_row["ACT_TYP_CD"]); }
            set { m_row["ACT_TYP_CD"] = value; }
        }

        public ushort Order
        {
            get { return ToUInt16(m_row["ODR"]); }
            set { m_row["ODR"] = value; }
        }

        public ushort DeleteFlg
        {
            get { return ToUInt16(m_row["DLT_FG"]); }
            set { m_row["DLT_FG"] = value; }
        }



        public ActionsColumnsData()
        {
            //テーブル定義からデータテーブルの構成を取得
            DataTable newDataTable = new DataTable();
            // Fills newDataTable with the column layout defined for "ACT", so the row created next
            // already has every column that the properties index by name.
            Common.TableDefinition.CreateDataTable(1, "ACT", out newDataTable);

            //新しい行を作成 
            Row = newDataTable.NewRow();
            m_jobsData = new JobsColumnsData();
        }


        /// <summary>
        /// Wraps the given row itself, so property setters change that row in its own DataTable.
        /// </summary>
        public ActionsColumnsData(DataRow row)
        {
            Row = row;
        }




        /// <summary>
        /// Returns one wrapper per row, in table order; an empty table gives an empty list.
        /// </summary>
        public static List<ActionsColumnsData> GetLists(DataTable dt)
        {
            List<ActionsColumnsData> infos = new List<ActionsColumnsData>();

            foreach (DataRow row in dt.Rows)
            {
                infos.Add(new ActionsColumnsData(row));
            }

            return infos;
        }
        /// <summary>
        /// データ初期化処理
        /// </summary>
        public void InitializeData(ushort jobID, ushort routineTypeCode, ushort actionID, ushort actionTypeCode)
        {
            JobId = jobID;
            RoutineTypeCode = routineTypeCode;
            ActionId = actionID;
            ActionTypeCode = actionTypeCode;
            // A new action starts with order 0 and delete flag 0.
            Order = 0;
            DeleteFlg = 0;
        }

        public override void ChangeID(List<ChangedIDInfo> changeIDinfo)
        {
            // A null result means the list holds no action ID changes, and this step is skipped.
            ActionsChangedIDInfo actionsChangedIDInfo = ActionsChangedIDInfo.GetActionChangedIDInfo(changeIDinfo);

            if (actionsChangedIDInfo != null)
            {
                // The lookup key includes JobId as it stood before this call, because the job ID
                // is remapped only further down.
                if (actionsChangedIDInfo.GetNewID(JobId, RoutineTypeCode, ActionId))
                {
                    ActionId = actionsChangedIDInfo.NewActionID;
                }
            }

            JobsChangedIDInfo jobsChangedIDInfo = JobsChangedIDInfo.GetJobsChangedIDInfo(changeIDinfo);


            if (jobsChangedIDInfo != null)
            {
                if (jobsChangedIDInfo.GetNewID(JobId))
                {
                    JobId = jobsChangedIDInfo.NewJobID;
                }
            }
		}

        /// <summary>
        /// AC起動の場合、アクションタイプが'機能',機能起動の場合、アクションタイプが'AC'であること
        /// </summary>
        public bool CheckActionTypeCode()
        {
            // The error count is taken first, so the result reflects only errors added by this
            // check and ignores errors recorded earlier.
            int errCnt = m_errorInfo.Count();
            // With routine type 2, action type 2 is rejected; with any other routine type, action
            // type 1 is rejected. For example, routine 2 with action 2 adds error 9218 on
            // ACT_TYP_CD and returns false, and routine 2 with action 1 passes.
            if (2 == RoutineTypeCode) // AC起動
            {
                if (2 == ActionTypeCode)
                {
                    m_errorInfo.Add(9218, this, "ACT_TYP_CD");
                }
            }
            else
            {
                if (1 == ActionTypeCode)
                {
                    m_errorInfo.Add(9218, this, "ACT_TYP_CD");
                }
            }

            return (errCnt == m_errorInfo.Count());
        }

        public override bool CheckValidity()
        {
            return CheckActionTypeCode();
        }
    }
}
