using System.Data;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    /// <summary>
    /// BLインターフェース呼出しデリゲート
    /// </summary>
    /// <param name="e">非同期処理制御</param>
    /// <param name="ds">出力</param>
    /// <returns></returns>
    internal delegate bool BLInterfaceCall(AsyncProcessControl e,out DataSet ds);

    /// <summary>
    /// 非同期処理事前デリゲート
    /// </summary>
    /// <param name="e">非同期処理制御</param>
    /// <param name="ds">データセット</param>
    /// <returns></returns>
    internal delegate bool DelegateAsyncFailureBeforeProcess(ref AsyncProcessControl e,DataSet ds);

    /// <summary>
    /// 非同期処理成功後処理
    /// </summary>
    /// <param name="e">非同期処理制御</param>
    internal delegate void DelegateAsyncSuccessAfterProcess(AsyncProcessControl e);

    /// <summary>
    /// 非同期処理失敗後デリゲート
    /// </summary>
    /// <param name="e">非同期処理制御</param>
    internal delegate void DelegateAsyncFailureAfterProcess(AsyncProcessControl e);
}
