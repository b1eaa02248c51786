using System.Net;

namespace GalleRex.MESInterfaceUnit
{
    /// <summary>
    /// One unit that answered a lookup.
    /// </summary>
    public class UnitLookupInfo
    {
        private IPAddress PropIPAddress;
        private string PropHostName;
        private string PropComment;
        private byte[] PropMacAddr;
        private string PropTypeName;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ipAddr">ユニットのIPアドレス</param>
        /// <param name="hostName">ホスト名</param>
        /// <param name="comment">コメント</param>
        /// <param name="macAddr">MACアドレス(6バイト)</param>
        /// <param name="typeName">ユニットの型名</param>
        public UnitLookupInfo(IPAddress ipAddr, string hostName, string comment, byte[] macAddr, string typeName)
        {
            PropIPAddress = ipAddr;
            PropHostName = hostName;
            PropComment = comment;
            // The lookup client passes its shared receive buffer, so the address is copied.
            PropMacAddr = (macAddr == null) ? null : (byte[])macAddr.Clone();
            PropTypeName = typeName;
        }

        /// <summary>
        /// ユニットのIPアドレス
        /// </summary>
        public IPAddress IPAddress
        {
            get { return PropIPAddress; }
        }

        /// <summary>
        /// ホスト名
        /// </summary>
        public string HostName
        {
            get { return PropHostName; }
        }

        /// <summary>
        /// コメント
        /// </summary>
        public string Comment
        {
            get { return PropComment; }
        }

        /// <summary>
        /// MACアドレス
        /// </summary>
        public byte[] MacAddr
        {
            get { return PropMacAddr; }
        }

        /// <summary>
        /// ユニットの型名
        /// </summary>
        public string TypeName
        {
            get { return PropTypeName; }
        }
    }
}
