namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    /// <summary>
    /// These status bytes start at 0x00 for run, unlike UnitStatus where run is 0x01. The two sets
    /// must not be mixed.
    /// </summary>
    class UpdateConst
    {
        /// <summary>
        /// ユーザーIDを比較し、
        /// バージョンアップ有効の場合に使用
        /// </summary>
        internal const byte IS_SAME_PROJECT = 0x01;

        /// <summary>
        /// ユニットステータス稼動中を示す場合に使用する定数
        /// </summary>
        internal const byte UNIT_STATUS_RUN = 0x00;

        /// <summary>
        /// ユニットステータス停止中を示す場合に使用する定数
        /// </summary>
        internal const byte UNIT_STATUS_STOP = 0x01;

        /// <summary>
        /// ユニットステータス初期化中を示す場合に使用する定数
        /// </summary>
        internal const byte UNIT_STATUS_INIT = 0x02;

        /// <summary>
        /// ネットワーク変更有りを示す場合に使用する定数
        /// </summary>
        internal const byte IS_CHANGE_NETWORK = 0x01;
    }
}
