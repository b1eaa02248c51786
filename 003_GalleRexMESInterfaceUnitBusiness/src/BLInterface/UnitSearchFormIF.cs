/*
 * Forwards unit search requests from the screen to the UnitDiagnosis held by the BusinessManager
 * singleton. It returns that object's success flag and DataSet unchanged, adding no checks of its
 * own.
 */
using System.Data;
using System.Net;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    /// <summary>
    /// ユニット検索画面のインタフェースを提供します。
    /// </summary>
    public static class UnitSearchFormIF
    {
        #region メソッド
        /// <summary>
        /// ネットワーク上のユニット一覧を取得します。
        /// </summary>
        /// <param name="waitTime">検索待ち時間</param>
        /// <param name="ds">ユニット一覧（UNIT_LOOKUP_INFO）とエラー情報</param>
        /// <returns>処理正常時はTrue、異常時はFalse</returns>
        public static bool GetData(ushort waitTime, out DataSet ds)
        {
            // UnitDiagnosis is fetched from the singleton on every call; no reference is kept
            // between calls.
            UnitDiagnosis unitDiagnosis = BusinessManager.Instance().UnitDiagnosis;
            return unitDiagnosis.GetUnitList(waitTime, out ds);
        }

        /// <summary>
        /// GetData で見つかったユニットを確認します。
        /// </summary>
        /// <param name="ipAddress">ユニットのIPアドレス</param>
        /// <param name="waitTime">検索待ち時間</param>
        /// <param name="ds">エラー情報</param>
        /// <returns>処理正常時はTrue、異常時はFalse</returns>
        public static bool UnitConfirmation(IPAddress ipAddress, ushort waitTime, out DataSet ds)
        {
            UnitDiagnosis unitDiagnosis = BusinessManager.Instance().UnitDiagnosis;
            // The address is passed in its string form, so an IPv6 address reaches ConfirmUnit in
            // IPAddress.ToString notation. A null ipAddress throws here, before ConfirmUnit runs.
            return unitDiagnosis.ConfirmUnit(ipAddress.ToString(), waitTime, out ds);
        }
        #endregion
    }
}
