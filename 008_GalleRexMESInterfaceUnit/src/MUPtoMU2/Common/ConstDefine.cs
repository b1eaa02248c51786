using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.MUPtoMU2.Common
{
    /// <summary>
    /// 変換で使う数値の定数
    /// </summary>
    internal static class ConstDefine
    {
        /// <summary>DBバッファの記録サイズの最小値</summary>
        public const ushort DIGITS_64 = 64;
    }

    /// <summary>
    /// 分類コード（再送計画フラグとDBバッファ要求・状態表示の参照先）
    /// </summary>
    internal enum ClassificationCode : ushort
    {
        /// <summary>未使用</summary>
        UnusedCode = 0,
        /// <summary>使用</summary>
        UsedCode = 1,
        /// <summary>デバイスタグの要素を参照</summary>
        ElementCode = ConstCode.CLASS_CODE_DEVICE_TAG,
    }

    /// <summary>
    /// 使用フラグ
    /// </summary>
    internal enum UseFlg : ushort
    {
        /// <summary>使用</summary>
        UseCode = 1,
    }

    /// <summary>
    /// 関係回復時動作
    /// </summary>
    internal enum RecoverBehavior : ushort
    {
        /// <summary>バッファーへ挿入（手動再送）</summary>
        Manual = ConstCode.RECOVERY_BEHAVIOR_CODE_ADD_BUFFERING,
        /// <summary>すぐに送信（自動）</summary>
        Auto = ConstCode.RECOVERY_BEHAVIOR_CODE_NO_BUFFERING,
    }
}
