/*
 * Serves the firmware-update screen with three calls on the shared UnitDiagnosis object from the
 * BusinessManager singleton: one reads the update status, and two set the update password with
 * mode 1 or 2. Each method lets the call fill the out DataSet and keeps the call's boolean result.
 * When that DataSet holds error information, the result is replaced by ErrorInfo.IsFWUpdateAlready
 * on the same DataSet. An error-bearing DataSet can therefore still come back with true.
 */
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    /// <summary>
    /// フームウェアアップデート画面連携処理
    /// </summary>
    public static class FWUpdateIF
    {
        /// <summary>
        /// ファームウェアアップデート状態情報を取得。
        /// </summary>
        /// <param name="connectionID">接続先ユニットID</param>
        /// <param name="ds">取得した結果。</param>
        /// <returns>成功JOB継続しても良い場合はTrue</returns>
        public static bool GetStateData(ushort connectionID, out DataSet ds)
        {
            // The out argument of the call below assigns ds again, so this empty instance is
            // replaced before anything reads it.
            ds = new DataSet();

            UnitDiagnosis unitDiag = BusinessManager.Instance().UnitDiagnosis;
            bool result = unitDiag.GetFWUpdateStatus(connectionID, out ds);
            if (ErrorInfo.IsContainErrorInfo(ds))
            {
                // The result from GetFWUpdateStatus is discarded here. Whether the caller
                // continues depends only on what IsFWUpdateAlready reports for the returned
                // DataSet.
                result = ErrorInfo.IsFWUpdateAlready(ds);
            }
            return result;
        }

        /// <summary>
        /// ファームウェアの更新のロックを行う。
        /// </summary>
        /// <param name="connectionID">接続先ユニットID</param>
        /// <param name="password">パスワード</param>
        /// <param name="ds">取得した結果。</param>
        /// <returns>成功した場合はTrue</returns>
        public static bool SetLockFWUdate(ushort connectionID, string password, out DataSet ds)
        {
            ds = new DataSet();
            UnitDiagnosis unitDiag = BusinessManager.Instance().UnitDiagnosis;
            // This passes mode 1 to SetFWUpdatePassword. SetUnLockFWUpdate makes the same call
            // with 2 and is otherwise identical.
            bool result = unitDiag.SetFWUpdatePassword(connectionID, 1, password, out ds);
            if (ErrorInfo.IsContainErrorInfo(ds))
            {
                result = ErrorInfo.IsFWUpdateAlready(ds);
            }
            return result;
        }

        /// <summary>
        /// ファームウェアの更新のアンロックを行う。
        /// </summary>
        /// <param name="connectionID">接続先ユニットID</param>
        /// <param name="password">パスワード</param>
        /// <param name="ds">取得した結果。</param>
        /// <returns>成功した場合はTrue</returns>
        public static bool SetUnLockFWUpdate(ushort connectionID, string password, out DataSet ds)
        {
            ds = new DataSet();
            UnitDiagnosis unitDiag = BusinessManager.Instance().UnitDiagnosis;
            bool result = unitDiag.SetFWUpdatePassword(connectionID, 2, password, out ds);
            if (ErrorInfo.IsContainErrorInfo(ds))
            {
                result = ErrorInfo.IsFWUpdateAlready(ds);
            }
            return result;
        }

    }
}
