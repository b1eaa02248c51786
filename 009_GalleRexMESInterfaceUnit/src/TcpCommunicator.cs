using System.Net;

namespace GalleRex.MESInterfaceUnit
{
    /// <summary>
    /// The session with a unit at a given IP address.
    /// </summary>
    internal class TcpCommunicator : BaseCommunicator
    {
        private IPAddress m_IPAddress;

        public TcpCommunicator(IPAddress ipAddr, int port)
            : base(port)
        {
            m_IPAddress = ipAddr;
        }

        protected override IPAddress GetUnitAddress(int timeout, bool cancelCheck)
        {
            return m_IPAddress;
        }
    }
}
