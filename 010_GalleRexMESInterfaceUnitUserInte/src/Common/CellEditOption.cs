/*
 * Holds flags that travel with a cell edit. The constructor fixes four of them. IsCancel and
 * IsRetry start false, and only code in this assembly can raise them.
 */
namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    public class CellEditOption
    {
        public CellEditOption(bool withCheck, bool isPaste, bool withStatusChange, bool isClear = false)
        {
            WithCheck = withCheck;
            IsPaste = isPaste;
            WithStatusChange = withStatusChange;
            // IsCancel and IsRetry are not constructor inputs, so every new option starts as
            // neither cancelled nor retried.
            IsCancel = false;
            IsRetry = false;
            IsClear = isClear;
        }

        public bool WithCheck { get; private set; }

        public bool IsPaste { get; private set; }

        public bool WithStatusChange { get; private set; }

        public bool IsCancel { get; internal set; }

        public bool IsRetry { get; internal set; }

        public bool IsClear { get; private set; }
    }
}
