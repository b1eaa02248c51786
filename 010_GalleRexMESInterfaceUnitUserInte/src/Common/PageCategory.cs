namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>
    /// ページカテゴリを表す。
    /// </summary>
    public enum PageCategory
    {
        /// <summary> 無し</summary>
        None = 0,
        /// <summary> ホーム</summary>
        Home,
        /// <summary> ジョブ一覧</summary>
        JobSummary,
        /// <summary> アクセス装置一覧</summary>
        AccessDeviceSummary,
        /// <summary> デバイスタグ一覧</summary>
        DeviceTagSummary,
        /// <summary> アクセスサーバ一覧</summary>
        AccessServerSummary,
        /// <summary> アクセス表一覧</summary>
        AccessTableSummary,
        /// <summary> 通信測定</summary>
        NetworkSetting,
        /// <summary> 変数-設定</summary>
        VariableSetting,
        /// <summary> DBバッファ-設定</summary>
        DBBufferSetting,
        /// <summary> 構造体一覧</summary>
        StructureSummary,
        /// <summary> セキュリティ設定</summary>
        SecuritySetting,
        /// <summary> マトリックスLED設定</summary>
        MatrixLEDSetting,
    }
}
