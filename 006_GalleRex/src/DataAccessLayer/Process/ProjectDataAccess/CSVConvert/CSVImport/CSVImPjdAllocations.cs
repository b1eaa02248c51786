/*
 * Converts the text fields of one allocation row from an imported CSV into values for a database
 * row, with one static method per column. Each method casts the InfoBase to InfoPjdAllocations.
 * Numeric text columns are parsed as ushort, and the assignment data fields are passed through
 * untouched. The direction code and the delete flag are fixed constants.
 */
namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    internal static class CSVImPjdAllocations
    {
        internal static object GetAllocateDirectionCode(InfoBase infoBase)
        {
            // Ignores the record and always yields DBNull.Value, so this column is written as a
            // database null.
            object ret = System.DBNull.Value;
            return ret;
        }

        internal static object GetJobId(InfoBase infoBase)
        {
            InfoPjdAllocations info = infoBase as InfoPjdAllocations;
            // This is the fallback for text that does not parse; it is a boxed int, while a
            // successful parse returns a boxed ushort.
            object ret = 0;
            ushort work;
            // TryParse fails on empty text, letters, negative values or values above 65535; "12"
            // gives 12, while "70000" or "" leaves the 0.
            if (ushort.TryParse(info.JobId, out work))
            {
                ret = work;
            }
            return ret;
        }

        internal static object GetRoutineTypeCode(InfoBase infoBase)
        {
            InfoPjdAllocations info = infoBase as InfoPjdAllocations;
            object ret = 0;
            ushort work;
            if (ushort.TryParse(info.RoutineTypeCode, out work))
            {
                ret = work;
            }
            return ret;
        }

        internal static object GetActionId(InfoBase infoBase)
        {
            InfoPjdAllocations info = infoBase as InfoPjdAllocations;
            object ret = 0;
            ushort work;
            if (ushort.TryParse(info.ActionId, out work))
            {
                ret = work;
            }
            return ret;
        }

        internal static object GetAllocateId(InfoBase infoBase)
        {
            InfoPjdAllocations info = infoBase as InfoPjdAllocations;
            object ret = 0;
            ushort work;
            // The allocation id comes from AssignmentNo, the same source GetOrder uses, so both
            // columns always receive equal values.
            if (ushort.TryParse(info.AssignmentNo, out work))
            {
                ret = work;
            }
            return ret;
        }

        internal static object GetFieldId(InfoBase infoBase)
        {
            InfoPjdAllocations info = infoBase as InfoPjdAllocations;
            object ret = 0;
            ushort work;
            if (ushort.TryParse(info.AccessFieldNo, out work))
            {
                ret = work;
            }
            return ret;
        }

        internal static object GetAllocateClassCode(InfoBase infoBase)
        {
            InfoPjdAllocations info = infoBase as InfoPjdAllocations;
            // The five assignment data fields are returned as stored, with no parsing or
            // defaulting.
            object ret = info.AssignmentData.ClassCode;
            return ret;
        }

        internal static object GetAllocateDataTagId(InfoBase infoBase)
        {
            InfoPjdAllocations info = infoBase as InfoPjdAllocations;
            object ret = info.AssignmentData.DataTagId;
            return ret;
        }

        internal static object GetAllocateDataId(InfoBase infoBase)
        {
            InfoPjdAllocations info = infoBase as InfoPjdAllocations;
            object ret = info.AssignmentData.DataId;
            return ret;
        }

        internal static object GetAllocateConst(InfoBase infoBase)
        {
            InfoPjdAllocations info = infoBase as InfoPjdAllocations;
            object ret = info.AssignmentData.Const;
            return ret;
        }

        internal static object GetAllocateDataTypeCode(InfoBase infoBase)
        {
            InfoPjdAllocations info = infoBase as InfoPjdAllocations;
            object ret = info.AssignmentData.DataTypeCode;
            return ret;
        }

        internal static object GetOrder(InfoBase infoBase)
        {
            InfoPjdAllocations info = infoBase as InfoPjdAllocations;
            object ret = 0;
            ushort work;
            if (ushort.TryParse(info.AssignmentNo, out work))
            {
                ret = work;
            }
            return ret;
        }

        internal static object GetDeleteFlg(InfoBase infoBase)
        {
            // Every imported allocation row gets delete flag 0 regardless of its content.
            return 0;
        }
    }
}
