namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ServerAccess
{
    /// <summary>
    /// 一覧取得時の最大数
    /// </summary>
    enum MAX_NUM
    {
        /// <summary>
        /// テーブル一覧
        /// </summary>
        TABLELIST = 1024,
        /// <summary>
        /// フィールド一覧
        /// </summary>
        FILEDLIST = 1024,
        /// <summary>
        /// プロシージャ一覧
        /// </summary>
        PROCLIST = 1024,
        /// <summary>
        /// パラメータ一覧
        /// </summary>
        PARAMLIST = 256,
        /// <summary>
        /// 名称のバイト数
        /// </summary>
        NAME_BYTE_SIZE = 64,
        /// <summary>
        /// 名称の文字数
        /// </summary>
        NAME_LENGTH = 32,
    }
}
