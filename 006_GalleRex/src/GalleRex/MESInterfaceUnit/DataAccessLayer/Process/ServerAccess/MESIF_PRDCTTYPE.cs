namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ServerAccess
{
    /// <summary>
    /// 製品略称一致比較検証時の製品種別
    /// ※MESインタフェースユニット_通信プロトコル仕様書（SQL）(2.2.17章)　に定義されてる構造体MESIF_PRDCTTYPE定数と同定義
    /// </summary>
    enum MESIF_PRDCTTYPE
    {
        /// <summary>
        /// 未定義
        /// </summary>
        UNKNOWN = 0x00,
        /// <summary>
        /// iQ-R MESインタフェースユニット
        /// </summary>
        IQRMIFUNIT = 0x01,
        /// <summary>
        /// iQ-R MESインタフェースユニットコンフィグレーションツール
        /// </summary>
        IQRMIFCNFGTOOL = 0x02
    }
}
