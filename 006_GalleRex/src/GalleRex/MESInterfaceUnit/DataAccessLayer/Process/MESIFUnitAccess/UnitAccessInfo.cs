/*
 * Bundles what is needed to access a unit: authentication data, configuration-file verification
 * data, a one-shot prepare ID, and product, function and type values. The constructor zeroes the
 * authentication, verification and one-shot values, and leaves ProductInfo and TypeName null and
 * FuncVersion 0.
 */
using System;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    /// <summary>
    /// Unitにアクセスする際に必要な情報
    /// </summary>
    class UnitAccessInfo
    {
        #region プロパティ

        /// <summary>
        /// 認証ID
        /// </summary>
        internal AuthenticationInfo AuthenticationInfo { get; set; }

        /// <summary>
        /// コンフィグファイルのベリファイ
        /// </summary>
        internal VerificationInfo VerificationInfo { get; set; }

        /// <summary>
        /// 一括反映　前処理時に生成したワンショットID
        /// </summary>
        internal UInt64 OneshotPrepareID { get; set; }

        /// <summary>
        /// 製品情報
        /// </summary>
        internal string ProductInfo { get; set; }

        /// <summary>
        /// ファンクション種別
        /// </summary>
        internal byte FuncVersion { get; set; }

        /// <summary>
        /// タイプ名
        /// </summary>
        internal string TypeName { get; set; }

        #endregion
        #region 関数
        /// <summary>
        /// Unitにアクセスする際に必要な情報を初期化する
        /// </summary>
        internal UnitAccessInfo()
        {
            // Starting with a non-null object whose fields are all 0 lets callers set
            // authenticationID and the other fields without creating it first.
            this.AuthenticationInfo = new AuthenticationInfo()
                {
                    authenticationID = 0,
                    authenticationTime = 0,
                    authenticationNano = 0
                };
            
            // The nested ToolTimeInfo is created too, so verification fields down to
            // toolTime.millisec can be set directly.
            this.VerificationInfo = new VerificationInfo()
                {
                    crc32 = 0,
                    toolTime = new ToolTimeInfo() 
                    { 
                        datetime = 0,
                        millisec = 0 
                    }
                };
            this.OneshotPrepareID = 0;
        }

        #endregion
    }
}
