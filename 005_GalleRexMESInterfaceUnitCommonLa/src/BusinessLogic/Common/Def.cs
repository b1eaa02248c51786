namespace GalleRex.MESInterfaceUnit.CommonLayer.BusinessLogic.Common
{
    /// <summary>
    /// 処理結果定義
    /// </summary>
    public static class Def
    {
        /// <summary>処理結果 成功</summary>
        public const ushort PROC_RESULT_SUCCESS = 0;
        /// <summary>処理結果 失敗</summary>
        public const ushort PROC_RESULT_FAILURE = 1;
    }
}
