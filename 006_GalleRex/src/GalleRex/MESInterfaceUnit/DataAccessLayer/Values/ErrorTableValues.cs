/*
 * Holds the column names of two error tables as internal string constants, so other code can refer
 * to each column through one shared spelling. Both classes define DETAIL_INFO_ID with the same
 * value.
 */
namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Values
{
    /// <summary>
    /// エラー情報テーブル情報
    /// </summary>
    class UNIT_ERROR_INFO
    {
        /// <summary>
        /// Each value here equals its constant's name, so the names can be renamed in code without
        /// changing the column read.
        /// </summary>
        internal const string DATETIME = "DATETIME";
        internal const string NANOSEC = "NANOSEC";
        internal const string ERROR_CODE = "ERROR_CODE";
        internal const string SUB_CODE = "SUB_CODE";
        internal const string ERROR_STATUS = "ERROR_STATUS";
        internal const string DETAIL_INFO_ID = "DETAIL_INFO_ID";
        internal const string NAME_LOG_ID = "NAME_LOG_ID";
        /// <summary>
        /// The three numbered type/info pairs are six separate columns, not an indexed collection.
        /// </summary>
        internal const string DETAIL1_TYPE = "DETAIL1_TYPE";
        internal const string DETAIL2_TYPE = "DETAIL2_TYPE";
        internal const string DETAIL3_TYPE = "DETAIL3_TYPE";
        internal const string DETAIL1_INFO = "DETAIL1_INFO";
        internal const string DETAIL2_INFO = "DETAIL2_INFO";
        internal const string DETAIL3_INFO = "DETAIL3_INFO";
    }

    /// <summary>
    /// エラー詳細情報テーブル情報
    /// </summary>
    class UNIT_ERROR_DETAIL_INFO
    {
        /// <summary>
        /// This is the same string as UNIT_ERROR_INFO.DETAIL_INFO_ID, but editing one does not
        /// change the other.
        /// </summary>
        internal const string DETAIL_INFO_ID = "DETAIL_INFO_ID";
        internal const string DISP_NO = "DISP_NO";
        internal const string CATEGORY = "CATEGORY";
        internal const string SUBCATEGORY = "SUBCATEGORY";
        internal const string DATA = "DATA";
    }
}
