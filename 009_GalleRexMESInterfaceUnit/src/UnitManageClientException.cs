using System;

namespace GalleRex.MESInterfaceUnit
{
    /// <summary>
    /// ユニット管理クライアントで例外が発生した場合にスローされる例外クラス
    /// </summary>
    public class UnitManageClientException : ApplicationException
    {
        /// <summary>
        /// エラーコード
        /// </summary>
        private UnitManageClientError PropErrorCode;

        /// <summary>
        /// 詳細エラー情報
        /// </summary>
        private LibErrorInfo PropErrorInfo;

        /// <summary>
        /// Message set after the exception was raised; null keeps the message it was raised with.
        /// </summary>
        private string PropMessage;

        /// <summary>
        /// UnitManageClientExceptionクラス
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        /// <param name="funcId">関数ID</param>
        /// <param name="uniqueCode">一意コード</param>
        public UnitManageClientException(UnitManageClientError errorCode, UInt16 funcId, UInt16 uniqueCode)
        {
            PropErrorCode = errorCode;
            PropErrorInfo = new LibErrorInfo(funcId, uniqueCode);
        }

        /// <summary>
        /// UnitManageClientExceptionクラス
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        /// <param name="funcId">関数ID</param>
        /// <param name="uniqueCode">一意コード</param>
        /// <param name="innerException">直接の内部例外</param>
        public UnitManageClientException(UnitManageClientError errorCode, UInt16 funcId, UInt16 uniqueCode, Exception innerException)
            : base("", innerException)
        {
            PropErrorCode = errorCode;
            PropErrorInfo = new LibErrorInfo(funcId, uniqueCode);
        }

        /// <summary>
        /// UnitManageClientExceptionクラス
        /// </summary>
        /// <param name="message">例外メッセージ</param>
        /// <param name="errorCode">エラーコード</param>
        /// <param name="funcId">関数ID</param>
        /// <param name="uniqueCode">一意コード</param>
        public UnitManageClientException(string message, UnitManageClientError errorCode, UInt16 funcId, UInt16 uniqueCode)
            : base(message)
        {
            PropErrorCode = errorCode;
            PropErrorInfo = new LibErrorInfo(funcId, uniqueCode);
        }

        /// <summary>
        /// UnitManageClientExceptionクラス
        /// </summary>
        /// <param name="message">例外メッセージ</param>
        /// <param name="errorCode">エラーコード</param>
        /// <param name="funcId">関数ID</param>
        /// <param name="uniqueCode">一意コード</param>
        /// <param name="innerException">直接の内部例外</param>
        public UnitManageClientException(string message, UnitManageClientError errorCode, UInt16 funcId, UInt16 uniqueCode, Exception innerException)
            : base(message, innerException)
        {
            PropErrorCode = errorCode;
            PropErrorInfo = new LibErrorInfo(funcId, uniqueCode);
        }

        /// <summary>
        /// エラーコード
        /// </summary>
        public UnitManageClientError ErrorCode
        {
            get { return PropErrorCode; }
        }

        /// <summary>
        /// 詳細エラー情報
        /// </summary>
        public LibErrorInfo ErrorInfo
        {
            get { return PropErrorInfo; }
        }

        /// <summary>
        /// 例外メッセージ
        /// </summary>
        public override string Message
        {
            get { return (PropMessage != null) ? PropMessage : base.Message; }
        }

        /// <summary>
        /// Replaces the message with the text of the operation that failed.
        /// </summary>
        /// <param name="message">例外メッセージ</param>
        public void SetMessage(string message)
        {
            PropMessage = message;
        }
    }
}
