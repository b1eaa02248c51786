/*
 * Renders one InfoDbSortingOrder record as text: its position in the sort sequence and its field
 * id through ToString(), and its direction through dicOrder. Each getter takes an InfoBase and
 * casts it back, so a record of another type makes the cast null and the member read throws.
 */
using System.Collections.Generic;



namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    /// <summary>
    /// DBｿｰﾄ順情報ｵﾌﾞｼﾞｪｸﾄのﾌﾟﾛｼﾞｪｸﾄﾍﾙﾊﾟｰｸﾗｽ
    /// </summary>
    static class CSVExDbSortingOrder
    {
        /// <summary>
        /// ｿｰﾄ順番取得
        /// </summary>
        /// <param name="infoBase">DBｿｰﾄ順情報ｵﾌﾞｼﾞｪｸﾄ</param>
        /// <returns>ｿｰﾄ順番</returns>
        internal static string GetSortingOrderNo(InfoBase infoBase)
        {
            InfoDbSortingOrder infDbSortingOrder = infoBase as InfoDbSortingOrder;
            // Order is the sequence number, separate from the ASC/DESC direction that GetOrder
            // reads from OrderTypeCode.
            return infDbSortingOrder.Order.ToString();
        }

        /// <summary>
        /// ｱｸｾｽﾌｨｰﾙﾄﾞの取得
        /// </summary>
        /// <param name="infoBase">DBｿｰﾄ順情報ｵﾌﾞｼﾞｪｸﾄ</param>
        /// <returns>ｱｸｾｽﾌｨｰﾙﾄﾞ</returns>
        internal static string GetAccessFieldNo(InfoBase infoBase)
        {
            InfoDbSortingOrder infDbSortingOrder = infoBase as InfoDbSortingOrder;
            return infDbSortingOrder.FieldId.ToString();
        }

        /// <summary>ﾃﾞｨｸｼｮﾅﾘ「ｿｰﾄ順番」</summary>
        internal static Dictionary<ushort, string> dicOrder = new Dictionary<ushort, string>
        {
            {(ushort)1, "ASC"},
            {(ushort)2, "DESC"}
        };

        /// <summary>
        /// ｿｰﾄ順番（ASC/DESC）
        /// </summary>
        /// <param name="infoBase">DBｿｰﾄ順情報ｵﾌﾞｼﾞｪｸﾄ</param>
        /// <returns>ｿｰﾄ順番（ASC/DESC）</returns>
        internal static string GetOrder(InfoBase infoBase)
        {
            InfoDbSortingOrder infDbSortingOrder = infoBase as InfoDbSortingOrder;

            // OrderTypeCode 1 yields ASC and 2 yields DESC; any other code, including 0, throws
            // KeyNotFoundException.
            string stringData = dicOrder[infDbSortingOrder.OrderTypeCode];
            
            return stringData;
        }
    }
}
