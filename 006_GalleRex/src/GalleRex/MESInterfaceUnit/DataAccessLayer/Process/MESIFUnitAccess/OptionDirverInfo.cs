using System;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    /// <summary>
    /// オプションドライバ情報
    /// </summary>
    public class OptionDirverInfo
    {
        /// <summary>
        /// オプションドライバのID
        /// </summary>
        internal UInt16 RallevikID { get; set; }

        /// <summary>
        /// オプションドライバの時刻
        /// </summary>
        internal DateTime unitTime { get; set; }

        /// <summary>
        /// オプションドライバのパス
        /// </summary>
        internal string driverPath { get; set; }

        /// <summary>
        /// オプションドライバのライセンスのパス
        /// </summary>
        internal string licensePath { get; set; }

        /// <summary>
        /// デバイスID
        /// </summary>
        internal UInt16 DevID { get; set; }

        /// <summary>
        /// 設定情報
        /// </summary>
        internal byte[] SettingInfo { get; set; }

        /// <summary>
        /// 機能制限超過数
        /// </summary>
        internal byte NumOverLimit { get; set; }

        /// <summary>
        /// 言語コード
        /// </summary>
        internal string LangCode { get; set; }

        /// <summary>
        /// オプションドライバ情報取得の成功・失敗（true：失敗、false：成功）
        /// </summary>
        internal bool IsGetInfoNG { get; set; }
    }

}
