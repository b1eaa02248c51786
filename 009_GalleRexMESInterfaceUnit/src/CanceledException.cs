using System;

namespace GalleRex.MESInterfaceUnit
{
    /// <summary>
    /// Thrown by the communicator when a wait ends because the running operation was canceled, or
    /// when its receive loop ends because the tool itself closed the session.
    /// </summary>
    internal class CanceledException : ApplicationException
    {
    }
}
