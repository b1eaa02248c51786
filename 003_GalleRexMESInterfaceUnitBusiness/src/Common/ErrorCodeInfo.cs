using System.Collections.Generic;
using System.Linq;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common
{
    /// <summary>
    /// エラーコード情報
    /// </summary>
    internal class ErrorCodeInfo
    {
        /// <summary>
        /// エラーコード情報リスト
        /// </summary>
        private static List<ErrorCodeInfo> m_errorCodeInfos = new List<ErrorCodeInfo>()
        {
            new ErrorCodeInfo(1, 0, 0, 0),
            new ErrorCodeInfo(2, 0, 0, 0)
        };

        /// <summary>
        /// エラーコード
        /// </summary>
        public readonly int ErrorCode;

        /// <summary>
        /// メインコード
        /// </summary>
        public readonly int MainCode;

        /// <summary>
        /// サブコード
        /// </summary>
        public readonly int SubCode;

        /// <summary>
        /// 優先順
        /// </summary>
        public readonly int Priority;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        /// <param name="mainCode">メインコード</param>
        /// <param name="subCode">サブコード</param>
        /// <param name="priority">優先順</param>
        private ErrorCodeInfo(int errorCode, int mainCode, int subCode, int priority)
        {
            ErrorCode = errorCode;
            MainCode = mainCode;
            SubCode = subCode;
            Priority = priority;
        }

        /// <summary>
        /// エラーコード情報クラスを取得
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        /// <returns>エラーコード情報クラス</returns>
        public static ErrorCodeInfo GetErrorCodeInfo(int errorCode)
        {
            // First throws InvalidOperationException for an error code not in the list; only codes
            // 1 and 2 are defined here.
            return m_errorCodeInfos.First(detail => detail.ErrorCode == errorCode);
        }
    }
}
