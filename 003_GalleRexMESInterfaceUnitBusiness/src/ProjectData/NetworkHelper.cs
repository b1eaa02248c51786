/*
 * Holds the LAN settings: one network row and a row per channel, each table behind its own
 * accessor from the ProjectDataManager. The parameterless InitializeData builds default tables,
 * with one network row and channels 1 and 2, and feeds them through InitializeData(DataSet), which
 * replaces both tables. Validation runs per-channel delegates through CheckNetworkChannel and then
 * cross-channel checks on the first two channels' IP addresses and on their network addresses
 * under each other's subnet masks. CheckCompatibilityAndCorrectData uses a similar comparison to
 * repair stored data, and only ever resets or disables channel 2.
 */
namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

    /// <summary>
    /// LAN
    /// </summary>
    internal class NetworkHelper : CategoryHelper
    {
        /// <summary>
        /// LANアクセスクラス
        /// </summary>
        private NetworkAccessor m_networkAccessor;

        /// <summary>
        /// LAN回線設定アクセスクラス
        /// </summary>
        private NetworkChannelsAccessor m_networkChannelsAccessor;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="projectDataManager">プロジェクトデータマネージャ</param>
        public NetworkHelper(ProjectDataManager projectDataManager)
            : base(projectDataManager)
        {
            m_networkAccessor = projectDataManager.NetworkAccessor;
            m_networkChannelsAccessor = projectDataManager.NetworkChannelsAccessor;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public override void InitializeData()
        {
            // Both default tables go into one DataSet, and the same set is passed to each
            // accessor's ReplaceAllData.
            DataSet ds = new DataSet();
            ds.Tables.Add(CreateInitializedNetWorkData());
            ds.Tables.Add(CreateInitializedNetworkChannelData());


            InitializeData(ds);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="ds">初期化データ</param>
        public override void InitializeData(DataSet ds)
        {
            m_networkAccessor.ReplaceAllData(ds, true);
            m_networkChannelsAccessor.ReplaceAllData(ds, true);
        }

        /// <summary>
        /// LAN設定データの取得
        /// </summary>
        /// <param name="dt">テーブル</param>
        /// <returns>true：取得成功、false：取得失敗</returns>
        public bool GetNetWorkData(out DataTable dt)
        {
            dt = m_networkAccessor.GetAllData();
            return true;
        }

        /// <summary>
        /// LAN設定データの設定
        /// </summary>
        /// <param name="dt">テーブル</param>
        /// <returns>常にtrue（設定に不具合時は例外を送出）</returns>
        public bool SetNetWorkData(DataTable dt)
        {
            m_networkAccessor.SetData(dt);
            return true;
        }

        /// <summary>
        /// LAN回線データの取得
        /// </summary>
        /// <param name="channelID">回線ID</param>
        /// <param name="dt">テーブル</param>
        /// <returns>true：取得成功、false：取得失敗</returns>
        public bool GetNetworkChannelData(ushort channelID, out DataTable dt)
        {
            dt = m_networkChannelsAccessor.GetDataByKey(channelID);
            return true;
        }

        /// <summary>
        /// LAN回線データの取得
        /// </summary>
        /// <param name="dt">テーブル</param>
        /// <returns>true：取得成功、false：取得失敗</returns>
        public bool GetNetworkChannelData(out DataTable dt)
        {
            // With no channel given, 0 is passed as the key.
            dt = m_networkChannelsAccessor.GetDataByKey(0);
            return true;
        }

        /// <summary>
        /// LAN回線データの設定
        /// </summary>
        /// <param name="dt">テーブル</param>
        /// <returns>常にtrue（設定に不具合時は例外を送出）</returns>
        public bool SetNetworkChannelData(DataTable dt)
        {
            m_networkChannelsAccessor.SetData(dt);
            return true;
        }

        /// <summary>
        /// ID編集
        /// </summary>
        /// <param name="changedIDInfos">変更参照ID</param>
        /// <returns>true：編集成功、false：編集失敗</returns>
        public override bool ChangeID(List<ChangedIDInfo> changedIDInfos)
        {
            // Only channel rows are renumbered and replaced; the network table is not touched.
            List<ColumnsData> columnsDatas =
                GetNetworkChannelsValidData().ToList<ColumnsData>();

            ChangeIDOfColumnsData(changedIDInfos, columnsDatas);

            ReplaceAllDataFromColumnsData(m_networkChannelsAccessor, columnsDatas);

            return true;
        }

        /// <summary>
        /// データ最適化
        /// </summary>
        /// <returns>true：最適化成功、false：最適化失敗</returns>
        public override bool OptimaizeData()
        {
            List<ColumnsData> columnsDatas =
                GetNetworkChannelsValidData().ToList<ColumnsData>();

            OptimizeOfColumnsData(columnsDatas);

            ReplaceAllDataFromColumnsData(m_networkChannelsAccessor, columnsDatas);

            return true;
        }

        /// <summary>
        /// 互換性チェック
        /// </summary>
        /// <returns>true：正常、false：異常</returns>
        public override bool CheckCompatibilityAndCorrectData()
        {
            m_errorInfo.Initialize();
            List<NetworkChannelsColumnsData> channelDatas = GetNetworkChannelsValidData();
            List<NetworkChannelsColumnsData> correctedChannelDatas = new List<NetworkChannelsColumnsData>();

            // Indexes 0 and 1 need at least two valid channel rows, which the default data
            // creates; with fewer, the list indexer throws ArgumentOutOfRangeException. Nothing is
            // compared unless both channels pass IsValidData.
            if (channelDatas[0].IsValidData() && channelDatas[1].IsValidData())
            {
                //IPアドレスが同じ場合
                if (channelDatas[0].IpAddress.Equals(channelDatas[1].IpAddress))
                {
                    //IPアドレスが重複しています。回線番号：2
                    m_errorInfo.Add(9586, channelDatas[1], string.Empty);

                    //回線2を初期化
                    channelDatas[1].InitializeData(channelDatas[1].ChannelId);
                    // On identical IP addresses, channel 2 is reset to its defaults through
                    // InitializeData with its own ID, and channel 1 is kept as entered.
                    correctedChannelDatas.Add(channelDatas[1]);
                }
                else
                {
                    //回線1に対するネットワークアドレスの取得
                    System.Net.IPAddress network1OfChannel1 =
                        channelDatas[0].GetNetworkAddressOfSubnetMask(
                            channelDatas[0].SubnetMask);
                    //回線2に対するネットワークアドレスの取得
                    System.Net.IPAddress network2OfChannel1 =
                        channelDatas[0].GetNetworkAddressOfSubnetMask(
                            channelDatas[1].SubnetMask);

                    //回線1に対するネットワークアドレスの取得
                    System.Net.IPAddress network1OfChannel2 =
                        channelDatas[1].GetNetworkAddressOfSubnetMask(
                            channelDatas[0].SubnetMask);
                    //回線2に対するネットワークアドレスの取得
                    System.Net.IPAddress network2OfChannel2 =
                        channelDatas[1].GetNetworkAddressOfSubnetMask(
                            channelDatas[1].SubnetMask);

                    //互いの回線に対するネットワークアドレスが重複した場合
                    if (network1OfChannel1.Equals(network1OfChannel2) ||
                        network2OfChannel1.Equals(network2OfChannel2))
                    {
                        //ネットワークアドレスが重複しています。回線番号：2
                        m_errorInfo.Add(9586, channelDatas[1], string.Empty);

                        //回線2を無効化
                        channelDatas[1].ChannelFlg = 0;

                        // For an overlapping network, channel 2 is disabled (ChannelFlg 0) and its
                        // gateway cleared instead of being fully reset. The test above computes
                        // both channels' network addresses under mask 1 and again under mask 2,
                        // and a match under either mask counts.
                        channelDatas[1].DefaultGateway =
                            BusinessLogicLayer.Common.DataType.IP_ADDRESS_EMPTY;

                        // Only rows in this list are written back below, so channel 1 is never
                        // rewritten.
                        correctedChannelDatas.Add(channelDatas[1]);
                    }
                }
            }

            // 補正したデータを設定
            SetDataFromColumnsData(
                m_networkChannelsAccessor, correctedChannelDatas.ToList<ColumnsData>());

            // Both repair branches add an error, so an empty error list means nothing was changed.
            return (0 == m_errorInfo.Count());
        }

        /// <summary>
        /// LAN設定チェック
        /// </summary>
        /// <returns>true：設定正常、false：設定異常</returns>
        public override bool CheckData()
        {
            // The &= operator on bool always evaluates its right side, so the cross-channel check
            // runs and adds its errors even when a channel already failed its own validity check.
            bool isValid = true;

            m_errorInfo.Initialize();

            //各回線共通のチェックを行う。
            isValid &= CheckNetworkChannel(
                delegate(NetworkChannelsColumnsData channelData)
                {
                    return channelData.CheckValidity();
                });
            //同一ネットワークアドレスのチェック
            isValid &= CheckSameNetworkAddress();

            return isValid;
        }

        /// <summary>
        /// 同一ネットワークアドレスのチェックを行う。
        /// </summary>
        /// <returns>
        /// ネットワークアドレスに自身のアドレスが含まれるアドレスがない場合はtrue。
        /// それ以外はfalse。
        /// </returns>
        public bool CheckSameNetworkAddress()
        {
            return CheckSameNetworkAddressError();
        }

        /// <summary>
        /// IPアドレスチェック
        /// </summary>
        /// <param name="channelID">回線ID</param>
        /// <returns>true：IPアドレス正常、false：IPアドレス異常</returns>
        public bool CheckIpAddress(ushort channelID)
        {
            // Errors are reset first, so afterwards m_errorInfo holds only this channel's IP
            // address result; CheckSubnetMask below works the same way for the mask.
            m_errorInfo.Initialize();
            return CheckNetworkChannel(
                delegate(NetworkChannelsColumnsData channelData)
                {
                    return channelData.CheckIpAddress();
                }, channelID);
        }

        /// <summary>
        /// サブネットマスクチェック
        /// </summary>
        /// <param name="channelID">回線ID</param>
        /// <returns>true：サブネットマスク正常、false：サブネットマスク異常</returns>
        public bool CheckSubnetMask(ushort channelID)
        {
            m_errorInfo.Initialize();
            return CheckNetworkChannel(
                delegate(NetworkChannelsColumnsData channelData)
                {
                    return channelData.CheckSubnetMask();
                }, channelID);
        }

        #region 初期化用データ作成

        /// <summary>
        /// LAN設定データの作成
        /// </summary>
        /// <returns>初期化データ</returns>
        private DataTable CreateInitializedNetWorkData()
        {
            DataTable dt;
            m_networkAccessor.GetTableStructure(out dt);
            DataRow dataRow = dt.NewRow();
            NetworkColumnsData networkColumnData = new NetworkColumnsData(dataRow);

            // A fixed default host name for a fresh project; the channel rows are created
            // separately.
            networkColumnData.HostName = "RD81MES96";

            dt.Rows.Add(dataRow);
            return dt;
        }

        /// <summary>
        /// LAN回線設定データの作成
        /// </summary>
        /// <returns>初期化データ</returns>
        private DataTable CreateInitializedNetworkChannelData()
        {
            DataTable dt;
            m_networkChannelsAccessor.GetTableStructure(out dt);
            DataRow dataRow1 = dt.NewRow();
            NetworkChannelsColumnsData networkChannelColumnData1 = new NetworkChannelsColumnsData(dataRow1);

            // Default rows for channel IDs 1 and 2, the two channels that the cross-channel checks
            // compare.
            networkChannelColumnData1.InitializeData(1);
            dt.Rows.Add(dataRow1);

            DataRow dataRow2 = dt.NewRow();
            NetworkChannelsColumnsData networkChannelColumnData2 = new NetworkChannelsColumnsData(dataRow2);

            networkChannelColumnData2.InitializeData(2);
            dt.Rows.Add(dataRow2);

            return dt;
        }

        #endregion

        #region チェックメソッド

        /// <summary>
        /// ネットワーク回線のチェックを行う。
        /// </summary>
        /// <param name="method">ネットワーク回線のチェックメソッド</param>
        /// <param name="channelID">回線ID</param>
        /// <returns>正常(true)、異常(false)</returns>
        private bool CheckNetworkChannel(
            CheckNetworkChannelMethod method, ushort channelID = 0)
        {
            // Any non-zero value restricts the check to that one channel.
            List<NetworkChannelsColumnsData> channelDatas =
                (channelID == 0)    // 0であれば全件取得
                    ? GetNetworkChannelsValidData()
                    : GetNetworkChannelsValidData(channelID);

            bool result = true;

            // All channels are checked, and each failure adds its own error entry.
            foreach (NetworkChannelsColumnsData channelData in channelDatas)
            {
                //チェックを行う
                if (!method(channelData))
                {
                    result = false;
                    //エラー情報を登録
                    m_errorInfo.Add(channelData.GetErrorInfo());
                }
            }

            return result;
        }

        /// <summary>
        /// 以下の条件に当てはまるデータ情報をもとに、ネットワークアドレスが重複するかのチェックを行う。
        /// 同一IPアドレスのチェックを行う。
        /// サブネットマスクで計算したネットワークアドレスが等しいか、
        /// 回線1、2のお互いのサブネットマスクで計算ネットワークアドレスが等しいか、
        /// の2つのチェックを行う。
        /// </summary>
        /// <returns>
        /// IPアドレスが同じでない、かつネットワークアドレスで重複が存在しないならばtrue
        /// それ以外はfalse
        /// </returns>
        private bool CheckSameNetworkAddressError()
        {
            // Comparing counts lets this method ignore errors that callers such as CheckData
            // recorded earlier.
            int errorCntBeforeCheck = m_errorInfo.Count();

            //全ての回線のIPアドレスの妥当性をチェックする。
            if (false == CheckNetworkChannel(
                delegate(NetworkChannelsColumnsData channelData)
                {
                    // First stage: address validity on every channel. If any channel fails, the
                    // method returns before any channels are compared.
                    return channelData.CheckValidityAllIpAddress();
                }))
            {
                //エラー情報をm_errorInfoに追加したら終了。
                return false;
            }

            //各回線の同一ネットワークアドレスのチェックを行う。
            if (false == CheckNetworkChannel(
                delegate(NetworkChannelsColumnsData channelData)
                {
                    // Second stage: each channel's own CheckSameNetworkAddress. A failure here
                    // also ends the method.
                    return channelData.CheckSameNetworkAddress();
                }))
            {
                //エラー情報をm_errorInfoに追加したら終了。
                return false;
            }


            List<NetworkChannelsColumnsData> datas = GetNetworkChannelsValidData();

            //2つとも必須入力なので、IPアドレスとサブネットマスクの有効無効チェック不要
            if (datas[0].IsValidData() && datas[1].IsValidData())
            {
                //パターン1 : 回線1のIPアドレスと回線2のIPアドレスが同じ場合(エラーメッセージ)
                if (datas[0].IpAddress.Equals(datas[1].IpAddress))
                {
                    // Identical IP addresses add error 9045 and skip the network address checks.
                    // These pair-level errors carry null instead of a channel row.
                    m_errorInfo.Add(9045, null, string.Empty);
                }
                else
                {
                    // Each channel's network address is taken under its own subnet mask. A null
                    // from either call is reported as error 9041, the same code used for equal
                    // network addresses.
                    System.Net.IPAddress networkAddress1 = datas[0].GetNetworkAddressOfIpAddress();
                    System.Net.IPAddress networkAddress2 = datas[1].GetNetworkAddressOfIpAddress();

                    //パターン2 : ネットワークアドレスが取得できない場合、または回線1と回線2のネットワークアドレスが同じ場合(エラーメッセージ)
                    if ((networkAddress1 == null) || (networkAddress2 == null))
                    {
                        m_errorInfo.Add(9041, null, string.Empty);
                    }
                    else if (networkAddress1.Equals(networkAddress2))
                    {
                        m_errorInfo.Add(9041, null, string.Empty);
                    }

                    // Cross check: each IP address under the other channel's mask. If channel 1's
                    // mask is wide enough to cover channel 2's address, channel 2 under mask 1
                    // equals channel 1's own network, and 9046 is added even though the own-mask
                    // addresses differ. 9046 can be added alongside 9041.
                    System.Net.IPAddress networkAddress1OfSubnetMask2 =
                        datas[0].GetNetworkAddressOfSubnetMask(datas[1].SubnetMask);
                    System.Net.IPAddress networkAddress2OfSubnetMask1 =
                        datas[1].GetNetworkAddressOfSubnetMask(datas[0].SubnetMask);

                    //パターン3 : 相手の回線のサブネットマスクで計算したネットワークアドレスと等しい場合(エラーメッセージ)
                    if (((networkAddress1 != null) && networkAddress1.Equals(networkAddress2OfSubnetMask1)) ||
                        ((networkAddress2 != null) && networkAddress2.Equals(networkAddress1OfSubnetMask2)))
                    {
                        m_errorInfo.Add(9046, null, string.Empty);
                    }
                }
            }

            // True only if none of the three patterns added an error.
            return (m_errorInfo.Count() == errorCntBeforeCheck);
        }

        #endregion
    }
}
