/*
 * Numbers the database error kinds 0 to 4, with 0xFF (255) marking no error.
 */
using GalleRex.MESInterfaceUnit.DataAccessLayer.Values;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ServerAccess
{
    enum DB_ERR_TYPE
    {
        IS_OVER_RECORD_NUM = 0,
        IS_OVER_STRING_LENGTH = 1,
        IS_UNSUPPORT_FORMAT = 2,
        IS_UNSUPPORT_DB_TYPE = 3,
        IS_UNSUPPORT_DATA_TYPE = 4,
        NO_ERROR = 0xFF
    }
}
