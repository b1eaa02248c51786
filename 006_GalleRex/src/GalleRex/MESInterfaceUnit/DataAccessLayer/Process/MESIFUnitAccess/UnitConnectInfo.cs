using System.Net;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    /// <summary>
    /// Unitの接続情報クラス
    /// </summary>
    class UnitConnectInfo
    {
        #region プロパティ

        /// <summary>
        /// Unit接続先
        /// </summary>
        internal UnitConnectType UnitConnectType { get; set; }

        /// <summary>
        /// UnitのIPアドレス
        /// </summary>
        internal IPAddress IPAddress { get; set; }

        /// <summary>
        /// ユーザ名
        /// </summary>
        internal string User { get; set; }

        /// <summary>
        /// パスワード
        /// </summary>
        internal string Password { get; set; }

        /// <summary>
        /// 認証使用有無
        /// </summary>
        internal ushort UseAuth { get; set; }

        #endregion
    }
}
