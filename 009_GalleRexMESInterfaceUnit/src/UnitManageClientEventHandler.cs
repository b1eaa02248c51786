/*
 * Declares the callback signatures a unit management client uses to report completion, progress,
 * pushed data and status changes to its subscribers. Every Completed handler starts with the same
 * sender, isError, isCanceled and exception arguments and adds its operation's results after them.
 */
namespace GalleRex.MESInterfaceUnit
{
    // Events of UnitManageClient. A Completed event reports isError when the operation failed
    // (exception then holds the cause) and isCanceled when CancelAsync stopped it.

    public delegate void UnitConnectCompletedEventHandler(object sender, bool isError, bool isCanceled, UnitManageClientException exception);

    /// <summary>
    /// Adds the request's responseCode and responseSize after the shared completion arguments.
    /// </summary>
    public delegate void UnitExecRequestCompletedEventHandler(object sender, bool isError, bool isCanceled, UnitManageClientException exception, ushort responseCode, int responseSize);

    public delegate void UnitExecRequestProgressChangedEventHandler(object sender, int currentValue, int totalValue);

    public delegate void UnitPutFileCompletedEventHandler(object sender, bool isError, bool isCanceled, UnitManageClientException exception, long transferredLength);

    public delegate void UnitPutFileProgressChangedEventHandler(object sender, long currentSize, long totalSize);

    /// <summary>
    /// This is the only completion handler that carries the received bytes, in buffer, next to
    /// transferredLength.
    /// </summary>
    public delegate void UnitGetFileCompletedEventHandler(object sender, bool isError, bool isCanceled, UnitManageClientException exception, long transferredLength, byte[] buffer);

    public delegate void UnitGetFileProgressChangedEventHandler(object sender, long currentSize, long totalSize);

    public delegate void UnitGetFileListCompletedEventHandler(object sender, bool isError, bool isCanceled, UnitManageClientException exception, UnitFileInfo[] fileList);

    public delegate void UnitGetFileListProgressChangedEventHandler(object sender, int fileCount);

    public delegate void UnitDeleteFileCompletedEventHandler(object sender, bool isError, bool isCanceled, UnitManageClientException exception);

    public delegate void UnitDeleteFileProgressChangedEventHandler(object sender, int currentValue);

    /// <summary>
    /// Unlike the other handlers, this one and the status handler below take no sender, so a
    /// subscriber cannot tell from the call which client raised them.
    /// </summary>
    public delegate void UnitDistributeDataReceivedEventHandler(byte[] data);

    public delegate void UnitStatusChangedEventHandler(ushort unitStatus, int statusOption);
}
