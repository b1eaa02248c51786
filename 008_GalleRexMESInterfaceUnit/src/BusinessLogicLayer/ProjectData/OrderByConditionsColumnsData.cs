/*
 * Wraps one row of the ODR_BY_CND table, which links an action to a field and an order type. The
 * field is resolved against the table of the associated DbCommunicationsColumnsData, which must be
 * set before any reference or ID work. References feed GetReferenceIDInfo and
 * InitializeReferenceData, and ChangeID remaps action, job and field IDs in that order.
 * CheckValidity stops at the first failing check, and failures add error 9474 to m_errorInfo.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    internal class OrderByConditionsColumnsData : ColumnsData
    {
        /// <summary>
        /// Created only by the parameterless constructor. Rows wrapped from a DataTable get none,
        /// yet the reference and field-ID methods dereference it.
        /// </summary>
        private DbCommunicationsColumnsData m_dbCommunicationsData;

        public DbCommunicationsColumnsData DbCommunicationsData
        {
            get { return m_dbCommunicationsData; }
            set { m_dbCommunicationsData = value; }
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

        public ushort OrderById
        {
            get { return ToUInt16(m_row["ODR_BY_ID"]); }
            set { m_row["ODR_BY_ID"] = value; }
        }

        public ushort FieldId
        {
            get { return ToUInt16(m_row["FLD_ID"]); }
            set { m_row["FLD_ID"] = value; }
        }

        public ushort OrderTypeCode
        {
            get { return ToUInt16(m_row["ODR_TYP_CD"]); }
            set { m_row["ODR_TYP_CD"] = value; }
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


        public OrderByConditionsColumnsData()
        {
            //テーブル定義からデータテーブルの構成を取得
            DataTable newDataTable = new DataTable();
            // Builds an empty table with the "ODR_BY_CND" layout so the new row has every column
            // the properties index.
            Common.TableDefinition.CreateDataTable(1, "ODR_BY_CND", out newDataTable);

            //新しい行を作成 
            Row = newDataTable.NewRow();

            m_dbCommunicationsData = new DbCommunicationsColumnsData();
        }


        public OrderByConditionsColumnsData(DataRow row, DataLinkHelper dataLinkHelper)
        {
            Row = row;
            // The row is wrapped as-is and the helper is stored in the base field;
            // DbCommunicationsData is left unset here.
            m_dataLinkHelper = dataLinkHelper;
        }




        /// <summary>
        /// One wrapper per row in table order, all sharing the same helper; an empty table yields
        /// an empty list.
        /// </summary>
        public static List<OrderByConditionsColumnsData> GetLists(DataTable dt, DataLinkHelper dataLinkHelper)
        {
            List<OrderByConditionsColumnsData> infos = new List<OrderByConditionsColumnsData>();

            foreach (DataRow row in dt.Rows)
            {
                infos.Add(new OrderByConditionsColumnsData(row, dataLinkHelper));
            }

            return infos;
        }


        public override List<ReferenceIDInfo> GetReferenceIDInfo()
        {
            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();
            // The base references come first, then this row's field reference, keyed by the
            // communication table ID and carrying the access table's type code.
            infos.AddRange(base.GetReferenceIDInfo());
            infos.Add(new FieldsReferenceIDInfo(DbCommunicationsData.TableId, FieldId
                , "FLD_ID", m_dbCommunicationsData.AccessTableData.TableTypeCode));

            return infos;
        }

        public override void InitializeReferenceData(List<ReferenceIDInfo> infos)
        {
            // The probe omits the table type code and is matched through Equals against each
            // listed reference.
            FieldsReferenceIDInfo refInfo
                = new FieldsReferenceIDInfo(DbCommunicationsData.TableId, FieldId, "FLD_ID");

            if (infos.Exists(delegate(ReferenceIDInfo info) { return info.Equals(refInfo); }))
            {
                // A listed field reference clears FieldId to 0, which CheckFieldID later reports
                // as an error.
                FieldId = 0;
            }
        }

        public override void ChangeID(List<ChangedIDInfo> changeIDinfo)
        {
            ActionsChangedIDInfo actionsChangedIDInfo = ActionsChangedIDInfo.GetActionChangedIDInfo(changeIDinfo);

            if (actionsChangedIDInfo != null)
            {
                // The action lookup uses JobId before the job remap below changes it.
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

            FieldsChangedIDInfo fieldsChangedIDInfo = FieldsChangedIDInfo.GetFieldsChangedIDInfo(changeIDinfo);

            if (fieldsChangedIDInfo != null)
            {
                // The field lookup is keyed by the communication table ID plus the current
                // FieldId.
                if (fieldsChangedIDInfo.GetNewID(DbCommunicationsData.TableId, FieldId))
                {
                    FieldId = fieldsChangedIDInfo.NewFieldID;
                }
            }
        }

        public bool CheckFieldID()
        {
            bool result = true;

            // Zero marks an unset field.
            if (0 == FieldId)
            {
                result = false;
                m_errorInfo.Add(9474,
                    this, "FLD_ID");
            }


            return result;
        }
        public bool CheckOrderTypeCode()
        {
            bool result = true;

            // Zero marks an unset order type.
            if (0 == OrderTypeCode)
            {
                result = false;
                m_errorInfo.Add(9474,
                    this, "ODR_TYP_CD");
            }


            return result;
        }



        public override bool CheckValidity()
        {
            bool result = true;

            // With &&, a failed field check skips the order-type check. For example, FieldId 0 and
            // OrderTypeCode 0 record one error, on FLD_ID only.
            result = result && CheckFieldID();
            result = result && CheckOrderTypeCode();

            return result;

        }

    }
}
