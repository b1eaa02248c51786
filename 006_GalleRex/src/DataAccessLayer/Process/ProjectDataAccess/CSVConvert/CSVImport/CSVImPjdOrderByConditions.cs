/*
 * Turns one sort-condition record, an InfoPjdOrderByConditions, into column values. Job, routine
 * type, action, sort position and field numbers are parsed with ushort.TryParse and become a boxed
 * int 0 when the text is not a valid 0–65535 number. The order text goes through
 * CSVImDbSortingOrder.dicOrder. Each getter reads only its own argument, so the calls are
 * independent.
 */
namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// プロジェクト作成用CSVインポート（ソート条件情報）
    /// </summary>
    internal static class CSVImPjdOrderByConditions
    {
        internal static object GetJobId(InfoBase infoBase)
        {
            InfoPjdOrderByConditions info = infoBase as InfoPjdOrderByConditions;
            object rlt = 0;
            ushort value = 0;
            if (ushort.TryParse(info.JobId, out value))
            {
                rlt = value;
            }

            return rlt;
        }
        internal static object GetRoutineTypeCode(InfoBase infoBase)
        {
            InfoPjdOrderByConditions info = infoBase as InfoPjdOrderByConditions;
            object rlt = 0;
            ushort value = 0;
            // RoutineTypeCode already holds numeric text here, so it is parsed rather than looked
            // up.
            if (ushort.TryParse(info.RoutineTypeCode, out value))
            {
                rlt = value;
            }

            return rlt;
        }
        internal static object GetActionId(InfoBase infoBase)
        {
            InfoPjdOrderByConditions info = infoBase as InfoPjdOrderByConditions;
            object rlt = 0;
            ushort value = 0;
            if (ushort.TryParse(info.ActionId, out value))
            {
                rlt = value;
            }

            return rlt;
        }
        internal static object GetOrderById(InfoBase infoBase)
        {
            InfoPjdOrderByConditions info = infoBase as InfoPjdOrderByConditions;
            object rlt = 0;
            ushort value = 0;
            // The sort position from SortingOrderNo doubles as the row order: GetOrder below
            // parses the same text and always returns the same value.
            if (ushort.TryParse(info.SortingOrderNo, out value))
            {
                rlt = value;
            }

            return rlt;
        }
        internal static object GetFieldId(InfoBase infoBase)
        {
            InfoPjdOrderByConditions info = infoBase as InfoPjdOrderByConditions;
            object rlt = 0;
            ushort value = 0;
            // The field id comes from AccessFieldNo; for example, "3" gives ushort 3 and "" gives
            // int 0.
            if (ushort.TryParse(info.AccessFieldNo, out value))
            {
                rlt = value;
            }

            return rlt;
        }
        internal static object GetOrderTypeCode(InfoBase infoBase)
        {
            InfoPjdOrderByConditions info = infoBase as InfoPjdOrderByConditions;
            // Unknown order text falls back to the entry the lookup returns for 0 instead of
            // failing.
            object rlt = CSVImDbSortingOrder.dicOrder[0];
            if (CSVImDbSortingOrder.dicOrder.Contains(info.Order))
            {
                rlt = CSVImDbSortingOrder.dicOrder[info.Order];
            }

            return rlt;
        }

        internal static object GetOrder(InfoBase infoBase)
        {
            InfoPjdOrderByConditions info = infoBase as InfoPjdOrderByConditions;
            object rlt = 0;
            ushort value = 0;
            if (ushort.TryParse(info.SortingOrderNo, out value))
            {
                rlt = value;
            }

            return rlt;
        }

        internal static object GetDeleteFlg(InfoBase infoBase)
        {
            // Every record gets a boxed int 0.
            return 0;
        }
    }
}
