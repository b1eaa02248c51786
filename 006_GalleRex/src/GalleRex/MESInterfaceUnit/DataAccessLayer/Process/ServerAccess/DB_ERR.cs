/*
 * Defines a two-value error flag and names two result positions by reusing DB_ERR_TYPE numbers.
 */
using GalleRex.MESInterfaceUnit.DataAccessLayer.Values;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ServerAccess
{
    enum DB_ERR
    {
        NONE,
        EXIST,
        /// <summary>
        /// 結果欄にエラーなし（NONE と同じ値）
        /// </summary>
        S_OK = NONE,
    }

    /// <summary>
    /// SetRecords が結果を書き込む欄の位置（DB_ERR_TYPE の値）
    /// </summary>
    enum DB_RESULT_INDEX
    {
        /// <summary>
        /// Takes the value 0; NOT_ENOUGH_LIST below takes 4.
        /// </summary>
        OVER_RECORD = DB_ERR_TYPE.IS_OVER_RECORD_NUM,
        NOT_ENOUGH_LIST = DB_ERR_TYPE.IS_UNSUPPORT_DATA_TYPE,
    }

}
