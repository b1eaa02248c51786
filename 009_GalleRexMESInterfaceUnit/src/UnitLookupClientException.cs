using System;

namespace GalleRex.MESInterfaceUnit
{
	/// <summary>
	/// UnitLookup用通信処理クラスに関する例外が発生した場合にスローされる例外クラス
	/// </summary>
	public class UnitLookupClientException : ApplicationException
	{
		/// <summary>
		/// エラーコード
		/// </summary>
		private UnitLookupClientError PropErrorCode;

		/// <summary>
		/// 詳細エラー情報
		/// </summary>
		private LibErrorInfo PropErrorInfo;

		#region コンストラクタ

		/// <summary>
		/// UnitLookupClientExceptionクラス（引数指定なし）
		/// </summary>
		public UnitLookupClientException() {
			// With no arguments the exception still carries a non-null ErrorInfo, so handlers can
			// read ErrorInfo without a null check on any constructor path.
			PropErrorCode = UnitLookupClientError.GENERAL_ERROR;
			PropErrorInfo = new LibErrorInfo();
		}

		/// <summary>
		/// UnitLookupClientExceptionクラス
		/// </summary>
		/// <param name="errorCode">エラーコード</param>
		/// <param name="funcId">関数ID</param>
		/// <param name="uniqueCode">一意コード</param>
		public UnitLookupClientException(UnitLookupClientError errorCode, UInt16 funcId, UInt16 uniqueCode) {
			// Every constructor assigns both fields, so ErrorCode and ErrorInfo are set once here
			// and never change after the exception is created.
			PropErrorCode = errorCode;
			// funcId and uniqueCode are stored as given in the detail info; together they let a
			// caller locate the failing function and place.
			PropErrorInfo = new LibErrorInfo(funcId, uniqueCode);
		}

		/// <summary>
		/// UnitLookupClientExceptionクラス
		/// </summary>
		/// <param name="errorCode">エラーコード</param>
		/// <param name="funcId">関数ID</param>
		/// <param name="uniqueCode">一意コード</param>
		/// <param name="innerException">直接の内部例外</param>
		public UnitLookupClientException(UnitLookupClientError errorCode, UInt16 funcId, UInt16 uniqueCode, Exception innerException) : base("", innerException) {
			// base("", innerException) passes an empty message because this overload takes no
			// message text; the meaning is carried by ErrorCode and ErrorInfo instead.
			PropErrorCode = errorCode;
			PropErrorInfo = new LibErrorInfo(funcId, uniqueCode);
		}

		/// <summary>
		/// UnitLookupClientExceptionクラス
		/// </summary>
		/// <param name="message">例外メッセージ</param>
		/// <param name="errorCode">エラーコード</param>
		/// <param name="funcId">関数ID</param>
		/// <param name="uniqueCode">一意コード</param>
		public UnitLookupClientException(string message, UnitLookupClientError errorCode, UInt16 funcId, UInt16 uniqueCode) : base(message) {
			// Unlike the code-only overloads, this one keeps the caller's message for Message
			// while still recording the code and location.
			PropErrorCode = errorCode;
			PropErrorInfo = new LibErrorInfo(funcId, uniqueCode);
		}

		/// <summary>
		/// UnitLookupClientExceptionクラス
		/// </summary>
		/// <param name="message">例外メッセージ</param>
		/// <param name="errorCode">エラーコード</param>
		/// <param name="funcId">関数ID</param>
		/// <param name="uniqueCode">一意コード</param>
		/// <param name="innerException">直接の内部例外</param>
		public UnitLookupClientException(string message, UnitLookupClientError errorCode, UInt16 funcId, UInt16 uniqueCode, Exception innerException) : base(message, innerException) {
			PropErrorCode = errorCode;
			PropErrorInfo = new LibErrorInfo(funcId, uniqueCode);
		}

		#endregion

		/// <summary>
		/// エラーコード
		/// </summary>
		public UnitLookupClientError ErrorCode {
			get { return PropErrorCode; }
		}

		/// <summary>
		/// 詳細エラー情報
		/// </summary>
		public LibErrorInfo ErrorInfo {
			get { return PropErrorInfo; }
		}
	}
}
