

/*
 * Exposes three getters that each take a general InfoBase, cast it to InfoDbAssignment and return
 * one of its values as text: the assignment order, the target field id, and a combined string
 * built by CSVExCommon.ConvertDataFormat from the five Allocate properties. The methods keep no
 * state of their own.
 */
namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    /// <summary>
    /// DB代入情報ｵﾌﾞｼﾞｪｸﾄのﾌﾟﾛｼﾞｪｸﾄﾍﾙﾊﾟｰｸﾗｽ
    /// </summary>
    static class CSVExDbAssignment
    {
        /// <summary>
        /// 代入順番取得
        /// </summary>
        /// <param name="infoBase">DB代入情報ｵﾌﾞｼﾞｪｸﾄ</param>
        /// <returns>代入順番</returns>
        internal static string GetAssignmentNo(InfoBase infoBase)
        {
            // The as-cast yields null for any other InfoBase subtype, so the property read that
            // follows throws NullReferenceException; callers must pass an InfoDbAssignment.
            InfoDbAssignment infDbAssignment = infoBase as InfoDbAssignment;
            return infDbAssignment.Order.ToString();
        }

        /// <summary>
        /// ｱｸｾｽﾌｨｰﾙﾄﾞの取得
        /// </summary>
        /// <param name="infoBase">DB代入情報ｵﾌﾞｼﾞｪｸﾄ</param>
        /// <returns>ｱｸｾｽﾌｨｰﾙﾄﾞ</returns>
        internal static string GetAccessFieldNo(InfoBase infoBase)
        {
            InfoDbAssignment infDbAssignment = infoBase as InfoDbAssignment;
            return infDbAssignment.FieldId.ToString();
        }

        /// <summary>
        /// 代入ﾃﾞｰﾀの作成（ｺｰﾄﾞ/ﾃﾞｰﾀNO/定数/ﾃﾞｰﾀﾀｲﾌﾟ）
        /// </summary>
        /// <param name="infoBase">DB代入情報ｵﾌﾞｼﾞｪｸﾄ</param>
        /// <returns>代入ﾃﾞｰﾀの作成（ｺｰﾄﾞ/ﾃﾞｰﾀNO/定数/ﾃﾞｰﾀﾀｲﾌﾟ）</returns>
        internal static string GetAssignmentData(InfoBase infoBase)
        {
            InfoDbAssignment infDbAssignment = infoBase as InfoDbAssignment;

            string stringData = CSVExCommon.ConvertDataFormat(infDbAssignment.AllocateClassCode,
                infDbAssignment.AllocateDataTagId, infDbAssignment.AllocateDataId,
                infDbAssignment.AllocateConst, infDbAssignment.AllocateDataTypeCode);

            return stringData;
        }
    }
}
