namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    /// <summary>
    /// アクション画面で共通に使う定義を提供します。
    /// </summary>
    public static class ActionCommonIF
    {
        /// <summary>
        /// アクション画面の共通定義
        /// </summary>
        public static class CommonDefineIF
        {
            /// <summary>
            /// DB通信種別（ConstCode.COMMUNICATION_TYPE_CODE_*）
            /// </summary>
            public enum DBComType : ushort
            {
                /// <summary>ストアドプロシージャ</summary>
                StoredProcedure = Common.ConstCode.COMMUNICATION_TYPE_CODE_STORED_PROCEDURE,
            }

            /// <summary>
            /// テーブル名
            /// </summary>
            public static class TableName
            {
                /// <summary>ステータスバーで参照する内容（DataCounter が作るテーブル）</summary>
                public const string StatusContent = "STATUS_CONTENT";
            }

            /// <summary>
            /// ステータスバーで参照する内容
            /// </summary>
            public static class StatusContentData
            {
                /// <summary>
                /// 列名
                /// </summary>
                public static class Column
                {
                    /// <summary>状態ID</summary>
                    public const string StatusCode = "STATUS_CODE";
                    /// <summary>参照数</summary>
                    public const string GetContentNum = "GET_CONTENT_NUM";
                    /// <summary>参照結果</summary>
                    public const string CheckResult = "CHECK_RESULT";
                }
            }
        }
    }
}
