/*
 * Maps an integer error code to a fixed record of main code, sub code and priority, kept in a
 * static list that GetErrorCodeInfo searches by code.
 */
using System.Collections.Generic;
using System.Linq;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common
{
    /// <summary>
    /// エラーコードの情報を取得するクラス
    /// </summary>
    internal class ErrorCodeInfo
    {
        public readonly int ErrorCode;
        public readonly int MainCode;
        public readonly int SubCode;
        public readonly int Priority;

        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        private ErrorCodeInfo(int errorCode, int mainCode, int subCode, int priority)
        {
            ErrorCode = errorCode;
            MainCode = mainCode;
            SubCode = subCode;
            Priority = priority;
        }

       /// <summary>
       /// 指定されたエラーコードに対応する情報を返します。
       /// </summary>
        public static ErrorCodeInfo GetErrorCodeInfo(int errorCode)
        {
            // Linear search returning the first entry whose ErrorCode matches. First throws
            // InvalidOperationException when no entry has that code, so only codes present in
            // m_errorCodeInfos may be passed.
            return m_errorCodeInfos.First(detail => detail.ErrorCode == errorCode);
        }

        /// <summary>
        /// エラーコードの情報を保持するリスト
        /// </summary>
        private static List<ErrorCodeInfo> m_errorCodeInfos = new List<ErrorCodeInfo>()
        {
            //UT接続の初期化失敗
            new ErrorCodeInfo(1,0,0,0),
            //リモート操作タイムアウト
            new ErrorCodeInfo(2,0,0,0),
        };
    }

}
