using System;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    /// <summary>
    /// 通信定数を提供する
    /// </summary>
    internal class CommunicationConst
    {
        /// <summary>
        /// MESIFユニット型名
        /// </summary>
        internal const string MESIF_TYPE_NAME = "RD81MES96";
        /// <summary>
        /// The new type name extends the base name by one letter, so a prefix match on
        /// MESIF_TYPE_NAME also matches this one.
        /// </summary>
        internal const string MESIF_TYPE_NEW_NAME = "RD81MES96N";
        /// <summary>
        /// ユニットファームバージョンの最低バージョンを提供する場合に使用する定数 1st版
        /// </summary>
        internal const Int32 MESIF_FUNC_VERSION_1st = 0x0001;


        /// <summary>
        /// エラー情報格納数を示す定数
        /// </summary>
        internal const Int32 ErrorInfoNum = 16;

        /// <summary>
        /// DBバッファ情報格納数を示す定数
        /// </summary>
        internal const Int32 DBBufferInfoNum = 2;

        /// <summary>
        /// ユニット検索格納数を示す定数
        /// </summary>
        internal const Int32 UnitLookUpInfoNum = 1024;

        /// <summary>
        /// 名称ログ格納数を示す定数
        /// </summary>
        internal const Int32 NameLogNum = 5;

        /// <summary>
        /// 通信応答待ち時間(ms)
        /// </summary>
        internal const Int32 WAIT_TIME = 100;
        /// <summary>
        /// 通信応答待ち回数
        /// </summary>
        internal const Int32 MAX_WAIT_COUNT = 3000;

        /// <summary>
        /// Online試験実行の通信応答待ち回数 10分間
        /// </summary>
        internal const Int32 MAX_WAIT_COUNT_ONESHOT = 36000;
    }
}
