namespace GalleRex.MESInterfaceUnit
{
    /// <summary>
    /// How the tool reaches the unit. Only IP_ADDRESS takes an address of its own; every other
    /// type finds the unit by lookup (see EtherCommunicator). The values follow the connection
    /// codes of the project data (1: Ethernet by IP address, 2: direct link).
    /// </summary>
    public enum UnitConnectType
    {
        /// <summary>
        /// IPアドレス指定
        /// </summary>
        IP_ADDRESS = 1,

        /// <summary>
        /// 直結
        /// </summary>
        ETHER_DIRECT = 2,

        /// <summary>
        /// エミュレータ
        /// </summary>
        Emulator = 3,

        // Names the data access layer uses for the same two connections.
        NETWORK = IP_ADDRESS,
        IP = IP_ADDRESS,
        File = IP_ADDRESS,
        USB = ETHER_DIRECT,
        E1 = ETHER_DIRECT,
        SERIAL = ETHER_DIRECT,
    }
}
