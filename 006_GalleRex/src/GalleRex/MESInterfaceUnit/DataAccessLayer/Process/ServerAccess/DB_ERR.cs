using GalleRex.MESInterfaceUnit.DataAccessLayer.Values;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ServerAccess
{
    /// <summary>
    /// Values are implicit, so NONE is 0 and EXIST is 1; reordering changes them.
    /// </summary>
    enum DB_ERR
    {
        NONE,
        EXIST,
    }

}
