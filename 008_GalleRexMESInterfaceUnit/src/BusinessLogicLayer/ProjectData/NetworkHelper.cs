/*
 * Manages the network settings: a network table seeded with one host-name row, and a channel table
 * seeded with channels 1 and 2, both stored through accessors taken from ProjectDataManager.
 * Per-channel checks are static lambdas passed to CheckNetworkChannel, which runs one on each
 * selected channel and collects failures into m_errorInfo. The pairwise checks then compare the
 * first two channel entries for equal IP addresses or overlapping network addresses. The public
 * check methods clear m_errorInfo first, so errors from an earlier check are lost. ID changes and
 * optimization load the channel rows, edit them through base-class helpers, and replace the
 * accessor's whole table.
 */
namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
    using System.Net;

    /// <summary>
    /// ネットワーク設定データを扱うヘルパー
    /// </summary>
    class NetworkHelper : CategoryHelper
    {
	    //-------------------------------------
	    // メンバ変数
	    //-------------------------------------
        private NetworkAccessor m_networkAccessor;
		private NetworkChannelsAccessor m_networkChannelsAccessor;

        /// <summary>
        /// Each delegate wraps one NetworkChannelsColumnsData check so that CheckNetworkChannel can
        /// apply any of them the same way. A false return makes that channel's GetErrorInfo be
        /// recorded.
        /// </summary>
        private static CheckNetworkChannelMethod checkIpAddressMethod = (NetworkChannelsColumnsData channelData) =>
        {
            return channelData.CheckIpAddress();
        };

        private static CheckNetworkChannelMethod checkSubnetMaskMethod = (NetworkChannelsColumnsData channelData) =>
        {
            return channelData.CheckSubnetMask();
        };

        private static CheckNetworkChannelMethod checkValidityMethod = (NetworkChannelsColumnsData channelData) =>
        {
            return channelData.CheckValidity();
        };

        private static CheckNetworkChannelMethod checkValidityAllIpAddressMethod = (NetworkChannelsColumnsData channelData) =>
        {
            return channelData.CheckValidityAllIpAddress();
        };

        private static CheckNetworkChannelMethod checkSameNetworkAddressMethod = (NetworkChannelsColumnsData channelData) =>
        {
            return channelData.CheckSameNetworkAddress();
        };
        //-------------------------------------
	    // コンストラクタ
	    //-------------------------------------

	    public NetworkHelper(ProjectDataManager projectDataManager)		// constructor
            :base(projectDataManager)
	    {
		    // 各データアクセッサを取得する
		    this.m_networkAccessor = projectDataManager.NetworkAccessor;
			this.m_networkChannelsAccessor = projectDataManager.NetworkChannelsAccessor;
	    }

	    //-------------------------------------
	    // データリセット
	    //-------------------------------------
        public override void InitializeData()
	    {
		    // Defaults are built as a DataSet and passed to the DataSet overload, so they go
		    // through the same ReplaceAllData path as data that is loaded.
		    DataSet dataset = new DataSet();
		    dataset.Tables.Add(this.CreateInitializedNetWorkData());
			dataset.Tables.Add(this.CreateInitializedNetworkChannelData());

		    this.InitializeData(dataset);
	    }

        public override void InitializeData(DataSet ds)
        {
            // 各データアクセッサにデータの初期化を依頼する
			this.m_networkAccessor.ReplaceAllData(ds, true);
			// Both accessors receive the same DataSet, which must therefore hold the network table
			// and the channel table.
			this.m_networkChannelsAccessor.ReplaceAllData(ds, true);
		}

		#region - Access -

		// NetWorkデータを取得する。
		public bool GetNetWorkData(out DataTable dt)
		{
			// NetWorkデータ取得
			dt = m_networkAccessor.GetAllData();
			
			// Always returns true; the table is whatever GetAllData returns.
			return true;
		}

				
		// NetWorkデータを設定する。
		public bool SetNetWorkData(DataTable dt)
		{
			// NetWorkデータ設定
			m_networkAccessor.SetData(dt);
			
			return true;
		}



		// NetworkChannelデータを取得する。
		public bool GetNetworkChannelData(ushort channelID, out DataTable dt)
		{
			// NetworkChannelデータ取得
			dt = m_networkChannelsAccessor.GetDataByKey(channelID);
			
			return true;
		}
		

		// NetworkChannelデータを取得する。
		public bool GetNetworkChannelData(out DataTable dt)
		{
			// NetworkChannelデータ取得
			dt = m_networkChannelsAccessor.GetDataByKey(0);
			
			return true;
		}
	
				
		// NetworkChannelデータを設定する。
		public bool SetNetworkChannelData(DataTable dt)
		{
			// NetworkChannelデータ設定
			m_networkChannelsAccessor.SetData(dt);
			
			return true;
		}
		#endregion
		

		#region - Function -
		#region - 編集系 -
		/// <summary>
		/// 固有識別子再編成
		/// </summary>
		/// <returns></returns>
		public override bool ChangeID(List<ChangedIDInfo> changedIDInfos)
		{
			// Channel rows are upcast to ColumnsData so that the base helper can rewrite IDs in
			// place. The edited list then replaces every row in the channel accessor.
			List<ColumnsData> networkChannelList = GetNetworkChannelsValidData().ToList<ColumnsData>();
			ChangeIDOfColumnsData(changedIDInfos, networkChannelList);
			ReplaceAllDataFromColumnsData(m_networkChannelsAccessor, networkChannelList);
			return true;
		}
		/// <summary>
		/// 最適化
		/// </summary>
		/// <returns></returns>
		public override bool OptimaizeData()
		{
			// Same load, edit and replace-all sequence as ChangeID, with the base optimization
			// step in the middle.
			List<ColumnsData> networkChannelList = GetNetworkChannelsValidData().ToList<ColumnsData>();
			OptimizeOfColumnsData(networkChannelList);
			ReplaceAllDataFromColumnsData(m_networkChannelsAccessor, networkChannelList);
			return true;
		}
		#endregion
		#region - 互換性 -
		/// <summary>
		/// チャンネル1とチャンネル2のIPアドレスまたはネットワークアドレスが重複する場合は
		/// チャンネル2を無効にして互換性を持たせる
		/// </summary>
		/// <returns></returns>
	    public override bool CheckCompatibilityAndCorrectData()
	    {
		    // エラー情報を初期化する
		    this.m_errorInfo.Initialize();

            List<NetworkChannelsColumnsData> networkChannelsValidList = GetNetworkChannelsValidData();
            List<NetworkChannelsColumnsData> correctDataList = new List<NetworkChannelsColumnsData>();

            // Indexes [0] and [1], so the list must hold at least two entries. The comparison runs
            // only when both entries are valid; otherwise nothing is corrected and the method
            // returns true.
            if (networkChannelsValidList[0].IsValidData() && networkChannelsValidList[1].IsValidData())
            {
                if (networkChannelsValidList[0].IpAddress.Equals(networkChannelsValidList[1].IpAddress))
                {
                    // Identical IP addresses: the second channel is reported and fully reset by
                    // InitializeData with its own ChannelId, so only its ID survives.
                    m_errorInfo.Add(ConstErrorCode.ERR_CODE_9586, networkChannelsValidList[1], string.Empty);
                    networkChannelsValidList[1].InitializeData(networkChannelsValidList[1].ChannelId);
                    correctDataList.Add(networkChannelsValidList[1]);
                }
                else
                {
                    // Computes each channel's network address under the first entry's mask and
                    // under the second entry's mask. A match under either mask counts as a clash.
                    IPAddress networkAddressBy0OfSubnet0 = networkChannelsValidList[0].GetNetworkAddressOfSubnetMask(networkChannelsValidList[0].SubnetMask);
                    IPAddress networkAddressBy0Subnet2 = networkChannelsValidList[0].GetNetworkAddressOfSubnetMask(networkChannelsValidList[1].SubnetMask);
                    IPAddress networkAddressBy1Subnet1 = networkChannelsValidList[1].GetNetworkAddressOfSubnetMask(networkChannelsValidList[0].SubnetMask);
                    IPAddress networkAddressBy1Subnet2 = networkChannelsValidList[1].GetNetworkAddressOfSubnetMask(networkChannelsValidList[1].SubnetMask);
                    if (networkAddressBy0OfSubnet0.Equals(networkAddressBy1Subnet1) || networkAddressBy0Subnet2.Equals(networkAddressBy1Subnet2))
                    {
                        m_errorInfo.Add(ConstErrorCode.ERR_CODE_9586, networkChannelsValidList[1], string.Empty);
                        // An overlapping network only switches the second channel off and clears
                        // its gateway. Its IP address and mask are kept, unlike in the
                        // identical-IP case.
                        networkChannelsValidList[1].ChannelFlg = 0;
						networkChannelsValidList[1].DefaultGateway = DataType.IP_ADDRESS_EMPTY;
						correctDataList.Add(networkChannelsValidList[1]);
                    }
                }
            }

            // Only the corrected rows are written back. When nothing clashed the list is empty.
            SetDataFromColumnsData(m_networkChannelsAccessor, correctDataList.ToList<ColumnsData>());// 無効CHを削除
		    // m_errorInfo was emptied at the start, so true means no correction was made.
		    return 0 == this.m_errorInfo.Count();
	    }
		#endregion
		#region - チェック -
		/// <summary>
		/// データのチェック
		/// </summary>
		/// <returns></returns>
        public override bool CheckData()
		{
			// &= is used instead of && so that the pairwise address check still runs, and adds its
			// errors, after a channel fails the validity check.
			bool ret = true;
		

		    // エラー情報を初期化する
		    this.m_errorInfo.Initialize();

			ret &= CheckNetworkChannel(checkValidityMethod);
			ret &= CheckSameNetworkAddress();
			
			return ret;
		}

		/// <summary>
		/// チャンネル1とチャンネル2のネットワークアドレスの部分が同じかどうか
		/// </summary>
		/// <returns></returns>
		public bool CheckSameNetworkAddress()
		{
			return CheckSameNetworkAddressError();
		}

        /// <summary>
        /// チャンネルのIPアドレスのチェック
        /// </summary>
        /// <param name="channelID"></param>
        /// <returns></returns>
        public bool CheckIpAddress(ushort channelID)
        {
            // エラー情報を初期化する
            this.m_errorInfo.Initialize();
            // channelID is passed on to GetNetworkChannelsValidData to choose which rows are
            // checked.
            return CheckNetworkChannel(checkIpAddressMethod, channelID);
        }

        /// <summary>
        /// チャンネルのサブネットマスクのチェック
        /// </summary>
        /// <param name="channelID"></param>
        /// <returns></returns>
        public bool CheckSubnetMask(ushort channelID)
        {
            // エラー情報を初期化する
            this.m_errorInfo.Initialize();
            return CheckNetworkChannel(checkSubnetMaskMethod, channelID);
        }
		#endregion
		#region - Private -

		//　NetWorkの初期値を作成する
	    private DataTable CreateInitializedNetWorkData()
	    {
		    // データテーブル作成
		    DataTable dt;
		    // GetTableStructure supplies the empty table. The table ends up with exactly one row,
		    // whose host name is set through the NetworkColumnsData wrapper before the row is
		    // added.
		    this.m_networkAccessor.GetTableStructure(out dt);

            // データ作成
            System.Data.DataRow row = dt.NewRow();
            NetworkColumnsData c = new NetworkColumnsData(row);

            c.HostName = "RD81MES96";

		    // 新規データ作成
		    dt.Rows.Add(row);

		    return dt;
	    }

	    // NetworkChannelの初期値を作成する
		private DataTable CreateInitializedNetworkChannelData()
		{
			// データテーブル作成
		    DataTable dt;
		    this.m_networkChannelsAccessor.GetTableStructure(out dt);
			// データ作成
			System.Data.DataRow row = dt.NewRow();
			NetworkChannelsColumnsData c = new NetworkChannelsColumnsData(row);

			// Channels are numbered 1 and 2, and each row is filled by InitializeData before it is
			// added to the table.
			c.InitializeData(1);

			// 新規データ作成
			dt.Rows.Add(row);


			// データ作成
			System.Data.DataRow row2 = dt.NewRow();
			NetworkChannelsColumnsData c2 = new NetworkChannelsColumnsData(row2);

			c2.InitializeData(2);

			// 新規データ作成
			dt.Rows.Add(row2);

			return dt;
		}

        /// <summary>
        /// ネットワークデータのチェック
        /// </summary>
        /// <param name="method">チェック処理</param>
        /// <param name="channelID"></param>
        /// <returns></returns>
        private bool CheckNetworkChannel(CheckNetworkChannelMethod method,ushort channelID=0)
        {
            // Does not stop at the first failure: every selected channel is checked and each
            // failure appends its own error info.
            List<NetworkChannelsColumnsData> networkChannelsValidList = GetNetworkChannelsValidData(channelID);
            bool result = true;
            foreach (NetworkChannelsColumnsData networkChannelsValidData in networkChannelsValidList)
            {
                if (!method(networkChannelsValidData))
                {
                    result = false;
                    this.m_errorInfo.Add(networkChannelsValidData.GetErrorInfo());
                }
            }
            return result;
        }

        /// <summary>チャンネル1とチャンネル2のネットワークアドレスの部分が同じかどうかエラー返却</summary>
        /// <returns></returns>
        private bool CheckSameNetworkAddressError()
        {
            // The count is taken on entry so that the result reflects only errors added by this
            // call. CheckData does not clear m_errorInfo between its two steps.
            int nowCount = this.m_errorInfo.Count();
            // Returns early when any channel fails either per-channel check, so the pairwise
            // comparison only sees data that passed both.
            if (!CheckNetworkChannel(checkValidityAllIpAddressMethod))
            {
                return false;
            }
            if (!CheckNetworkChannel(checkSameNetworkAddressMethod))
            {
                return false;
            }
            List<NetworkChannelsColumnsData> networkChannelsValidList = GetNetworkChannelsValidData();
            // Same two-entry indexing as CheckCompatibilityAndCorrectData, so at least two channel
            // entries are needed here too.
            if (networkChannelsValidList[0].IsValidData() && networkChannelsValidList[1].IsValidData())
            {
                if (networkChannelsValidList[0].IpAddress.Equals(networkChannelsValidList[1].IpAddress))
                {
                    //同IPの場合はエラー
                    this.m_errorInfo.Add(ConstErrorCode.ERR_CODE_9045, null, string.Empty);
                }
                else
                {
                    IPAddress networkAddressBy0 = networkChannelsValidList[0].GetNetworkAddressOfIpAddress();
                    IPAddress networkAddressBy1 = networkChannelsValidList[1].GetNetworkAddressOfIpAddress();
                    // A null network address on either side is reported with the same
                    // ERR_CODE_9041 as a real clash.
                    if (networkAddressBy0 == null || networkAddressBy1 == null)
                    {
                        this.m_errorInfo.Add(ConstErrorCode.ERR_CODE_9041, null, string.Empty);
                    }
                    else if (networkAddressBy0.Equals(networkAddressBy1))
                    {
                        //ネットワークアドレスが同じだった場合はエラー
                        this.m_errorInfo.Add(ConstErrorCode.ERR_CODE_9041, null, string.Empty);
                    }
                    // Cross-mask test: the first channel's own network address is compared with
                    // the second channel's address under the first mask, and vice versa. This can
                    // be reported in addition to 9041, and it is skipped when either own address
                    // is null.
                    IPAddress networkAddressBy0Subnet2 = networkChannelsValidList[0].GetNetworkAddressOfSubnetMask(networkChannelsValidList[1].SubnetMask);
                    IPAddress networkAddressBy1Subnet1 = networkChannelsValidList[1].GetNetworkAddressOfSubnetMask(networkChannelsValidList[0].SubnetMask);
                    if (networkAddressBy0 != null && networkAddressBy1 != null &&
                        (networkAddressBy0.Equals(networkAddressBy1Subnet1) || networkAddressBy1.Equals(networkAddressBy0Subnet2)))
                    {
                        //他方のサブネットマスクを使用した場合にネットワークアドレスが同じだった場合はエラー
						this.m_errorInfo.Add(ConstErrorCode.ERR_CODE_9046,null, string.Empty);
                    }
                }
            }
            // False when this call added any error, including the single-code errors added with a
            // null data row.
            return this.m_errorInfo.Count() == nowCount;
        }
		#endregion
		#endregion
	}
}
