/*
 * Wraps one row of the NET_CH connection-channel table and exposes its columns as typed properties
 * that read and write that row. InitializeData writes default values, and OptimaizeData resets a
 * row whose channel flag is not 1. The Check methods validate the address fields of an enabled
 * channel. Each check records error codes in the inherited m_errorInfo and judges success by
 * comparing that collection's count before and after, so errors from successive checks pile up in
 * it. Network addresses are derived by ANDing address and mask bytes, and that derivation first
 * re-runs the IP and mask checks.
 */
using System.Collections.Generic;
using System.Data;
using System.Net;
using DataType = GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType;
using TableDefinition = GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.TableDefinition;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// 接続チャンネルの値を持つデータ構造
    /// </summary>
    /// <history>
    /// Date:2016/06/16 Reason：新規作成。
    /// </history>
    internal class NetworkChannelsColumnsData : ColumnsData
    {
        #region プロパティ
        /// <summary>
        /// 接続チャンネルID
        /// </summary>
        public ushort ChannelId
        {
            get
            {
                // ToUInt16 is the inherited conversion of the raw column value; the setter stores
                // the ushort straight into the row.
                return ToUInt16(m_row["CH_ID"]);
            }

            set
            {
                m_row["CH_ID"] = value;
            }
        }

        /// <summary>
        /// 接続チャンネル種別
        /// </summary>
        public ushort ChannelFlg
        {
            get
            {
                return ToUInt16(m_row["CH_FG"]);
            }

            set
            {
                m_row["CH_FG"] = value;
            }
        }

        /// <summary>
        /// IPアドレス
        /// </summary>
        public string IpAddress
        {
            get
            {
                return ToString(m_row["IP_ADDR"]);
            }

            set
            {
                m_row["IP_ADDR"] = value;
            }
        }

        /// <summary>
        /// サブネットマスク
        /// </summary>
        public string SubnetMask
        {
            get
            {
                return ToString(m_row["SBNT_MSK"]);
            }

            set
            {
                m_row["SBNT_MSK"] = value;
            }
        }

        /// <summary>
        /// デフォルトゲートウェイ
        /// </summary>
        public string DefaultGateway
        {
            get
            {
                return ToString(m_row["DFLT_GTWY"]);
            }

            set
            {
                m_row["DFLT_GTWY"] = value;
            }
        }

        /// <summary>
        /// セカンダリゲートウェイ
        /// </summary>
        public string SecondaryGateway
        {
            get
            {
                return ToString(m_row["SCNDRY_GTWY"]);
            }

            set
            {
                m_row["SCNDRY_GTWY"] = value;
            }
        }
        #endregion プロパティ

        #region コンストラクタ

        /// <summary>
        /// 新しいインスタンスを初期化する
        /// </summary>
        public NetworkChannelsColumnsData()
        {
            //テーブル作成
            DataTable dt = new DataTable();
            // CreateDataTable replaces the empty table created above through its out parameter.
            // The new row takes that table's schema, but this constructor does not add it to the
            // table's Rows.
            TableDefinition.CreateDataTable(1, "NET_CH", out dt);
            Row = dt.NewRow();
        }

        /// <summary>
        /// 新しいインスタンスを初期化します
        /// </summary>
        /// <param name="row">対象データ</param>
        public NetworkChannelsColumnsData(DataRow row)
        {
            // The given row is handed to the inherited Row property; no new row or table is
            // created here.
            Row = row;
        }

        /// <summary>
        /// DataTableの内容をNetworkChannelsColumnsDataのリストに変換します
        /// </summary>
        /// <param name="dt">接続チャンネルに対応したデータを格納したDataTable</param>
        /// <returns>NetworkChannelsColumnsDataのリスト</returns>
        public static List<NetworkChannelsColumnsData> GetLists(DataTable dt)
        {
            List<NetworkChannelsColumnsData> svrDatas = new List<NetworkChannelsColumnsData>();

            // One wrapper per row, in the table's row order; an empty table yields an empty list.
            foreach (DataRow dr in dt.Rows)
            {
                svrDatas.Add(new NetworkChannelsColumnsData(dr));
            }

            return svrDatas;
        }

        #endregion コンストラクタ

        /// <summary>
        /// データを初期化する
        /// <para>衝突を避けるためオーバーロードに見せかけている</para>
        /// </summary>
        /// <param name="channelID">接続チャンネルID</param>
        public void InitializeData(ushort channelID)
        {
            // Every field is reset first so a reused row keeps no old values. With channelID 3 the
            // row ends with flag 0 and all four addresses set to IP_ADDRESS_EMPTY.
            ChannelId = channelID;
            ChannelFlg = 0;
            IpAddress = DataType.IP_ADDRESS_EMPTY;
            SubnetMask = DataType.IP_ADDRESS_EMPTY;
            DefaultGateway = DataType.IP_ADDRESS_EMPTY;
            SecondaryGateway = DataType.IP_ADDRESS_EMPTY;

            //デフォルトデータ
            if (1 == channelID)
            {
                ChannelFlg = 1;
                IpAddress = "192.168.3.3";
                SubnetMask = "255.255.255.0";
            }
        }

        /// <summary>
        /// データベースを最適化する
        /// </summary>
        public override void OptimaizeData()
        {
            // A row whose flag is not 1 is reset to defaults, keeping its ID.
            if (!IsValidData())
            {
                this.InitializeData(this.ChannelId);

                if (1 == ChannelId)
                {
                    // InitializeData enables channel 1, so the flag is set back to 0 here to keep
                    // a disabled channel 1 disabled after the reset; other IDs already come back
                    // with flag 0.
                    ChannelFlg = 0;
                }
            }
        }

        /// <summary>
        /// データが有効か否かを取得します
        /// </summary>
        /// <returns>ture：有効　false：無効</returns>
        public bool IsValidData()
        {
            // Only the value 1 counts as enabled. For 0 or any other value, the address checks
            // pass without looking at the addresses.
            return (1 == ChannelFlg);
        }


        /// <summary>
        /// IPアドレスのネットワークアドレスを取得する。
        /// <para>CheckIpAddress関数、CheckSubnetMask関数の結果が、trueの時のみ取得する事ができます。</para>
        /// </summary>
        /// <returns>ネットワークアドレス</returns>
        public IPAddress GetNetworkAddressOfIpAddress()
        {
            return this.GetNetworkAddress(this.IpAddress, this.SubnetMask);
        }

        /// <summary>
        /// IPアドレスのフォーマットチェック。
        /// </summary>
        /// <returns>IPアドレスの整合性チェック結果。</returns>
        public bool CheckIpAddress()
        {
            // Success means this call added no entries to m_errorInfo, so errors already in the
            // collection do not affect the result.
            int countBefore = m_errorInfo.Count();

            if (IsValidData() && DataType.IsIpAddressEmpty(IpAddress))
            {
                // An enabled channel with a blank address records 9474 against IP_ADDR; a disabled
                // channel is never flagged here.
                m_errorInfo.Add(9474, this, "IP_ADDR");
            }

            return m_errorInfo.Count() == countBefore;
        }

        /// <summary>
        /// サブネットマスクのフォーマットチェック。
        /// </summary>
        /// <returns>サブネットマスクの整合性チェック結果。</returns>
        public bool CheckSubnetMask()
        {
            int countBefore = m_errorInfo.Count();

            if (IsValidData() && DataType.IsIpAddressEmpty(SubnetMask))
            {
                // Same rule as CheckIpAddress, applied to the mask and recorded against SBNT_MSK.
                m_errorInfo.Add(9474, this, "SBNT_MSK");
            }

            return m_errorInfo.Count() == countBefore;
        }

        /// <summary>
        /// IPアドレスNWアドレスの一致チェック。
        /// <para>CheckIpAddress関数、CheckSubnetMask関数の結果が、trueの時のみ取得する事ができます。</para>
        /// </summary>
        /// <returns>チェック結果</returns>
        public bool CheckSameNetworkAddress()
        {
            int countBefore = m_errorInfo.Count();

            if (!IsValidData())
            {
                // A disabled channel has nothing to compare and passes.
                return true;
            }

            //ネットワークアドレスの取得
            IPAddress netAdr = GetNetworkAddress(IpAddress, SubnetMask);

            //デフォルトゲートウェイの判定
            if (!DataType.IsIpAddressEmpty(DefaultGateway))
            {
                // GetNetworkAddress re-runs CheckIpAddress and CheckSubnetMask, so a blank address
                // or mask also adds 9474 entries on each lookup. The null it then returns is
                // reported here as 9042.
                IPAddress defaultGatewayAdr = GetNetworkAddress(DefaultGateway, SubnetMask);
                if (defaultGatewayAdr == null || netAdr == null)
                {
                    m_errorInfo.Add(9042, this, "DFLT_GTWY");
                }
                else if (!(netAdr.Equals(defaultGatewayAdr)))
                {
                    m_errorInfo.Add(9042, this, "DFLT_GTWY");
                }
            }
            
            //セカンダリデフォルトゲートウェイの判定
            if(!DataType.IsIpAddressEmpty(SecondaryGateway))
            {
                IPAddress secondaryGatewayAdr = GetNetworkAddress(SecondaryGateway, SubnetMask);
                if (secondaryGatewayAdr == null || netAdr == null)
                {
                    m_errorInfo.Add(9042, this, "SCNDRY_GTWY");
                }
                else if (!(netAdr.Equals(secondaryGatewayAdr)))
                {
                    m_errorInfo.Add(9042, this, "SCNDRY_GTWY");
                }
            }

            return m_errorInfo.Count() == countBefore;
        }

        /// <summary>
        /// IPアドレスの全整合性チェック
        /// </summary>
        /// <returns>チェック結果</returns>
        public bool CheckValidityAllIpAddress()
        {
            int countBefore = m_errorInfo.Count();

            if (!IsValidData())
            {
                return true;
            }

            //IPアドレスのチェック
            if (!DataType.IsIpAddressEmpty(IpAddress))
            {
                // Each non-blank address is checked separately against the channel's mask, and any
                // non-zero code from CheckAddress is recorded against that address's column.
                int result = this.CheckAddress(IpAddress, SubnetMask);

                if (result != 0)
                {
                    m_errorInfo.Add(result, this, "IP_ADDR");
                }
            }

            //デフォルトゲートウェイの整合性
            if (!DataType.IsIpAddressEmpty(DefaultGateway))
            {
                int result = this.CheckAddress(DefaultGateway, SubnetMask);

                if (result != 0)
                {
                    m_errorInfo.Add(result, this, "DFLT_GTWY");
                }
            }

            //セカンダリゲートウェイの整合性
            if (!DataType.IsIpAddressEmpty(SecondaryGateway))
            {
                int result = this.CheckAddress(SecondaryGateway, SubnetMask);

                if (result != 0)
                {
                    m_errorInfo.Add(result, this, "SCNDRY_GTWY");
                }
            }

            return m_errorInfo.Count() == countBefore;
        }

        /// <summary>
        /// データ整合性チェック。
        /// </summary>
        /// <returns>成否</returns>
        public override bool CheckValidity()
        {
            // The && short-circuits, so the mask is checked only when the address check added no
            // error; the network and gateway checks are not part of this method.
            return CheckIpAddress() //IPアドレスのフォーマットチェック
                && CheckSubnetMask(); //サブネットマスクのフォーマットチェック
        }

        #region プライベートメソッド

        /// <summary>
        /// IPアドレスの整合性チェック。
        /// </summary>
        /// <param name="ipAddressstring">IPアドレス</param>
        /// <param name="subnetMaskString">サブネットマスク</param>
        /// <returns>IPアドレスの整合性チェック結果。</returns>
        private int CheckAddress(string ipAddressstring, string subnetMaskString)
        {
            //ネットワークアドレスをuintと解釈
            IPAddress subnetMask;

            // An unparsable mask returns 9473 before the address is examined; an unparsable
            // address gets the same code.
            if (!IPAddress.TryParse(subnetMaskString, out subnetMask))
            {
                return 9473;
            }

            uint mask = IPQAddressToUint32(subnetMask);
            //IPアドレスをuintと解釈
            IPAddress ip;

            if (!IPAddress.TryParse(ipAddressstring, out ip))
            {
                return 9473;
            }

            uint address = IPQAddressToUint32(ip);
            //ネットワークアドレス判定
            uint netAdr = mask & address;

            if (netAdr == 0 || mask == netAdr)
            {
                //ネットワーク部判定エラー
                return 9043;
            }
            //ホストアドレス判定
            uint hostAdr = (~mask) & address;

            if (hostAdr == 0 || (~mask) == hostAdr)
            {
                //ホスト部判定エラー
                return 9044;
            }

            return 0;
        }

        /// <summary>
        /// IPアドレスをuintに直す。
        /// </summary>
        /// <param name="ipAddress">IPアドレス</param>
        /// <returns>IPをuintにしたもの</returns>
        private uint IPQAddressToUint32(IPAddress ipAddress)
        {
            uint int32 = 0;

            byte[] address = ipAddress.GetAddressBytes();

            for (int i = 0; i < address.Length; i++)
            {
                int32 = (int32 << 8) | address[i];
            }

            return int32;
        }

        /// <summary>
        /// ネットワークアドレスを取得
        /// </summary>
        /// <param name="ipAddressString">IPアドレス</param>
        /// <param name="subnetMaskString">サブネットマスク</param>
        /// <returns>ネットワークアドレス</returns>
        private IPAddress GetNetworkAddress(string ipAddressString, string subnetMaskString)
        {
            // These gates check the row's own IpAddress and SubnetMask, not the strings passed in,
            // and may add 9474 entries to m_errorInfo. A blank address or mask on an enabled
            // channel therefore yields null whatever arguments are given.
            if (!CheckIpAddress())
            {
                return null;
            }

            if (!CheckSubnetMask())
            {
                return null;
            }

            IPAddress ipAdress;

            if (!IPAddress.TryParse(ipAddressString, out ipAdress))
            {
                return null;
            }

            byte[] ipAdrBytes = ipAdress.GetAddressBytes();

            if (!IPAddress.TryParse(subnetMaskString, out ipAdress))
            {
                return null;
            }

            byte[] subnetMaskBytes = ipAdress.GetAddressBytes();
            byte[] networkAdrBytes = new byte[4];

            for (int i = 0; i < ipAdrBytes.Length; i++)
            {
                networkAdrBytes[i] = (byte)(ipAdrBytes[i] & subnetMaskBytes[i]);
            }

            return new IPAddress(networkAdrBytes);
        }


        /// <summary>
        /// 指定したサブネットマスクより、ネットワークアドレスを取得する。 
        /// </summary>
        /// <param name="subnetMask">サブネットマスク</param>
        /// <returns>ネットワークアドレス</returns>
        public IPAddress GetNetworkAddressOfSubnetMask(string subnetMask)
        {
            // Lets a caller apply a different mask to this row's address; the row's own mask must
            // still pass CheckSubnetMask for a result.
            return this.GetNetworkAddress(IpAddress, subnetMask);
        }

        #endregion プライベートメソッド
    }
}
