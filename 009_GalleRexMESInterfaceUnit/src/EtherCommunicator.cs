using System.Net;

namespace GalleRex.MESInterfaceUnit
{
    /// <summary>
    /// The session with the one unit on a direct link, whose address is found by lookup.
    /// </summary>
    internal class EtherCommunicator : BaseCommunicator
    {
        private int m_LookupTimeout;

        public EtherCommunicator(int port, int lookupTimeout)
            : base(port)
        {
            m_LookupTimeout = lookupTimeout;
        }

        /// <summary>
        /// Looks the unit up; no answer gives UNIT_NOT_FOUND, and more than one MANY_UNIT_FOUND.
        /// </summary>
        protected override IPAddress GetUnitAddress(int timeout, bool cancelCheck)
        {
            UnitLookupInfo[] units;
            using (UnitLookupClient lookup = new UnitLookupClient())
            {
                try
                {
                    lookup.LookupTimeout = m_LookupTimeout;
                    lookup.Open();
                    units = lookup.Lookup();
                }
                catch (UnitLookupClientException e)
                {
                    throw new UnitManageClientException(UnitManageClientError.IO_ERROR,
                        LibID.UNIT_MANAGE_CLIENT, LibErrorInfo.UNIQUE_CODE(220), e);
                }
            }

            if (units == null)
            {
                throw new UnitManageClientException(UnitManageClientError.UNIT_NOT_FOUND,
                    LibID.UNIT_MANAGE_CLIENT, LibErrorInfo.UNIQUE_CODE(221));
            }
            if (units.Length > 1)
            {
                throw new UnitManageClientException(UnitManageClientError.MANY_UNIT_FOUND,
                    LibID.UNIT_MANAGE_CLIENT, LibErrorInfo.UNIQUE_CODE(222));
            }
            return units[0].IPAddress;
        }
    }
}
