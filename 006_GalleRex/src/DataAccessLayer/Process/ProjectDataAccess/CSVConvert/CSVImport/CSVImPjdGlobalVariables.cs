/*
 * Value getters for global-variable rows of the project CSV import. Each takes the row as an
 * InfoBase, casts it with "as" to InfoPjdGlobalVariables and returns one column value as an
 * object. Text that cannot be parsed falls back to 0. The caller must pass an
 * InfoPjdGlobalVariables; anything else makes the cast yield null and the member access throw
 * NullReferenceException.
 */
using System;
using System.Linq;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;
namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    internal static class CSVImPjdGlobalVariables
    {
        internal static object GetStringSize(InfoBase infoBase)
        {
            InfoPjdGlobalVariables infoDetail = infoBase as InfoPjdGlobalVariables;
            ushort no = 0;
            object val = 0;
            // Only UNICODE variables carry a size. For every other type, and for a Length that
            // does not parse as a ushort, the result is 0.
            if (infoDetail.DataType.Equals("UNICODE"))
            {
                if (ushort.TryParse(infoDetail.Length, out no))
                {
                    val = no;
                }
            }
            return val;
        }
        internal static object GetDefaultValue(InfoBase infoBase)
        {
            InfoPjdGlobalVariables infoDetail = infoBase as InfoPjdGlobalVariables;
            // UNICODE variables default to an empty string and all others to the text "0".
            object val = (infoDetail.DataType.Equals("UNICODE")) ? string.Empty : "0";
            return val;
        }
        internal static object GetGlobalVariableId(InfoBase infoBase)
        {
            InfoPjdGlobalVariables infoDetail = infoBase as InfoPjdGlobalVariables;
            ushort no = 0;
            object val = 0;
            // An empty, non-numeric or out-of-range VariableNo gives 0.
            if (ushort.TryParse(infoDetail.VariableNo, out no))
            {
                val = no;
            }
            return val;
        }
        internal static object GetGlobalVariableName(InfoBase infoBase)
        {
            InfoPjdGlobalVariables infoDetail = infoBase as InfoPjdGlobalVariables;
            return infoDetail.VariableName;
        }
        internal static object GetDataTypeCode(InfoBase infoBase)
        {
            InfoPjdGlobalVariables infoDetail = infoBase as InfoPjdGlobalVariables;
            // A DataType text not found in dicDataType falls back to dicDataType[0].
            object val = CSVImGlobalVariable.dicDataType[0];
            if (CSVImGlobalVariable.dicDataType.Contains(infoDetail.DataType))
            {
                val = CSVImGlobalVariable.dicDataType[infoDetail.DataType];
            }
            return val;
        }
        internal static object GetComment(InfoBase infoBase)
        {
            InfoPjdGlobalVariables infoDetail = infoBase as InfoPjdGlobalVariables;
            return infoDetail.Comment;
        }
        internal static object GetOrder(InfoBase infoBase)
        {
            InfoPjdGlobalVariables infoDetail = infoBase as InfoPjdGlobalVariables;
            ushort no = 0;
            object val = 0;
            // The order comes from VariableNo, the same source as GetGlobalVariableId, so both
            // values are always equal.
            if (ushort.TryParse(infoDetail.VariableNo, out no))
            {
                val = no;
            }
            return val;
        }
        internal static object GetDeleteFlg(InfoBase infoBase)
        {
            //削除フラグは0固定
            object val = 0;
            return val;
        }
    }
}
