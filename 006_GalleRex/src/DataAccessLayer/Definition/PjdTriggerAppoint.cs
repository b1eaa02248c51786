namespace DataAccessLayer.Definition
{
    /// <summary>
    /// トリガ条件（時刻指定）のプロジェクトデータ定義
    /// </summary>
    internal static class PjdTriggerAppoint
    {
        /// <summary>指定種別(APP_TYP_CD)</summary>
        internal enum ENM_EVENT_CONDITION_APPOINT : ushort
        {
            /// <summary>時間帯指定</summary>
            APPOINT_TIMELAG = 1,
            /// <summary>日付指定（時間帯なし）</summary>
            APPOINT_TIME = 2,
        }
    }
}
