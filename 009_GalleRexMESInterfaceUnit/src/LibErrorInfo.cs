using System;

namespace GalleRex.MESInterfaceUnit
{
    /// <summary>
    /// Facility codes of the libraries that report errors with LibErrorInfo.
    /// </summary>
    internal enum LibFacility : ushort
    {
        MXUNITMANAGECLNT = 1,
    }

    /// <summary>
    /// Library IDs recorded as the function ID of an error.
    /// </summary>
    internal static class LibID
    {
        public const ushort UNIT_MANAGE_CLIENT = (ushort)LibFacility.MXUNITMANAGECLNT;
    }

    /// <summary>
    /// 詳細エラー情報: which library raised an error and at which place (unique code).
    /// </summary>
    public class LibErrorInfo
    {
        private UInt16 PropFuncId;
        private UInt16 PropUniqueCode;

        /// <summary>
        /// コンストラクタ（引数指定なし）
        /// </summary>
        public LibErrorInfo()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="funcId">関数ID</param>
        /// <param name="uniqueCode">一意コード</param>
        public LibErrorInfo(UInt16 funcId, UInt16 uniqueCode)
        {
            PropFuncId = funcId;
            PropUniqueCode = uniqueCode;
        }

        /// <summary>
        /// 関数ID
        /// </summary>
        public UInt16 FuncId
        {
            get { return PropFuncId; }
        }

        /// <summary>
        /// 一意コード
        /// </summary>
        public UInt16 UniqueCode
        {
            get { return PropUniqueCode; }
        }

        /// <summary>
        /// The unique code of the numbered place in the library that raises an error.
        /// </summary>
        public static UInt16 UNIQUE_CODE(int code)
        {
            return (UInt16)code;
        }
    }
}
