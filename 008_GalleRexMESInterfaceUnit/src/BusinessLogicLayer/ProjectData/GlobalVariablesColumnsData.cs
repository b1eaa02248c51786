/*
 * Wraps one global variable definition row. It reads and writes the ID, name, data type, string
 * size, default value, comment, order and delete flag columns through typed properties. It exposes
 * the name as the unique name, remaps the ID, and runs the validity checks that record errors in
 * m_errorInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    internal class GlobalVariablesColumnsData : ColumnsData
    {
        public UInt16 GlobalVariableId
        {
            get { return ColumnsData.ToUInt16(m_row["GLBL_VAR_ID"]); }
            set { m_row["GLBL_VAR_ID"] = value; }
        }

        public string GlobalVariableName
        {
            get { return ColumnsData.ToString(m_row["GLBL_VAR_NM"]); }
            set { m_row["GLBL_VAR_NM"] = value; }
        }

        public UInt16 DataTypeCode
        {
            get { return ColumnsData.ToUInt16(m_row["DT_TYP_CD"]); }
            set { m_row["DT_TYP_CD"] = value; }
        }

        public UInt16 StringSize
        {
            get { return ColumnsData.ToUInt16(m_row["STR_SZ"]); }
            set { m_row["STR_SZ"] = value; }
        }

        public string DefaultValue
        {
            get { return ColumnsData.ToString(m_row["DFLT_VL"]); }
            set { m_row["DFLT_VL"] = value; }
        }

        public string Comment
        {
            get { return ColumnsData.ToString(m_row["CMMNT"]); }
            set { m_row["CMMNT"] = value; }
        }

        public UInt16 Order
        {
            get { return ColumnsData.ToUInt16(m_row["ODR"]); }
            set { m_row["ODR"] = value; }
        }

        public UInt16 DeleteFlg
        {
            get { return ColumnsData.ToUInt16(m_row["DLT_FG"]); }
            set { m_row["DLT_FG"] = value; }
        }

        /// <summary>
        /// The variable name serves as the unique identifier; UniqueNameColumnsName names the
        /// column it comes from.
        /// </summary>
        public override string UniqueName
        {
            get { return GlobalVariableName; }
        }

        public override string UniqueNameColumnsName
        {
            get { return "GLBL_VAR_NM"; }
        }

        /// <summary>
        /// Builds a detached, empty row from the table definition, so the properties can be set
        /// before the row is stored anywhere.
        /// </summary>
        public GlobalVariablesColumnsData() :
            base()
        {
            DataTable dataTable = new DataTable();
            TableDefinition.CreateDataTable(1, "GLBL_VAR", out dataTable);
            Row = dataTable.NewRow();
        }

        public GlobalVariablesColumnsData(DataRow row) :
            base()
        {
            Row = row;
        }

        public static List<GlobalVariablesColumnsData> GetLists(DataTable dt)
        {
            List<GlobalVariablesColumnsData> lists = new List<GlobalVariablesColumnsData>();
            foreach (DataRow row in dt.Rows)
            {
                lists.Add(new GlobalVariablesColumnsData(row));
            }
            return lists;
        }

        /// <summary>
        /// Replaces the ID only when the change list holds a global-variable remap that covers the
        /// current ID; otherwise the row is left unchanged.
        /// </summary>
        public override void ChangeID(List<ChangedIDInfo> changeIDinfo)
        {
            GlobalVariablesChangedIDInfo info = GlobalVariablesChangedIDInfo.GetGlobalVariablesChangedIDInfo(changeIDinfo);
            if (info != null && info.GetNewID(GlobalVariableId))
            {
                GlobalVariableId = info.NewGlobalVariableID;
            }
        }

        public bool CheckGlobalVariableName()
        {
            int count = m_errorInfo.Count();

            // A null or empty name is rejected; a name made only of spaces passes.
            if (string.IsNullOrEmpty(GlobalVariableName))
            {
                m_errorInfo.Add(ErrorInfo.ERROR_CODE.E_009474, this, "GLBL_VAR_NM");
            }

            return (count == m_errorInfo.Count());
        }

        public bool CheckDataTypeCode()
        {
            int count = m_errorInfo.Count();

            if (false == AttributeHelper.Check("GLOBAL_VARIABLE_DATA_TYPE", DataTypeCode))
            {
                m_errorInfo.Add(ErrorInfo.ERROR_CODE.E_009473, this, "DT_TYP_CD");
            }

            return (count == m_errorInfo.Count());
        }

        /// <summary>
        /// Only string types are size-checked. StringSize is unsigned, so the check accepts 1 to
        /// 255: 0 and 256 are rejected, and 255 passes.
        /// </summary>
        public bool CheckStringSize()
        {
            int count = m_errorInfo.Count();

            if (true == DataType.IsString(DataTypeCode))
            {
                if ((0 >= StringSize) ||
                    (255 < StringSize))
                {
                    m_errorInfo.Add(ErrorInfo.ERROR_CODE.E_009473, this, "STR_SZ");
                }
            }

            return (count == m_errorInfo.Count());
        }

        /// <summary>
        /// Integer types need integer text. Float types accept either integer or decimal text, so
        /// "3" and "3.5" both pass for a float. Other types are not checked.
        /// </summary>
        public bool CheckDefaultValue()
        {
            int count = m_errorInfo.Count();

            if (true == DataType.IsInteger(DataTypeCode))
            {
                if (false == IsInteger(DefaultValue))
                {
                    m_errorInfo.Add(ErrorInfo.ERROR_CODE.E_009473, this, "DFLT_VL");
                }
            }

            if (true == DataType.IsFloat(DataTypeCode))
            {
                if ((false == IsInteger(DefaultValue)) &&
                    (false == IsFloat(DefaultValue)))
                {
                    m_errorInfo.Add(ErrorInfo.ERROR_CODE.E_009473, this, "DFLT_VL");
                }
            }

            return (count == m_errorInfo.Count());
        }

        /// <summary>
        /// Stops at the first failing check, so at most one of these errors is recorded per call.
        /// </summary>
        public override bool CheckValidity()
        {
            return CheckGlobalVariableName() &&
                   CheckDataTypeCode() &&
                   CheckStringSize() &&
                   CheckDefaultValue();
        }
    }
}
