namespace GalleRex.MESInterfaceUnit
{
    /// <summary>
    /// Error codes of UnitLookupClientException.
    /// </summary>
    public enum UnitLookupClientError
    {
        GENERAL_ERROR = 1,
        UNKNOWN_ERROR = 2,
        TIMEOUT = 100,
        IO_ERROR = 101,
        PORT_NOT_OPENED = 102,

        // Names the data access layer sorts lookup errors by: a unit that does not answer its
        // confirm request is TIMEOUT; the others are not raised by this client.
        AccessFailedUnit = TIMEOUT,
        AccessFailedMemory = 1000,
        AccessFailedUnitParam = 1001,
    }
}
