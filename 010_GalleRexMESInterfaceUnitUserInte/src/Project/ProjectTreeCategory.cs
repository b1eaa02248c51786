namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Project
{
    /// <summary>
    /// プロジェクトツリーのカテゴリを定義します。
    /// </summary>
    public enum ProjectTreeCategory
    {
        /// <summary> 無し</summary>
        None = 0,
        /// <summary> プロジェクト</summary>
        Project = 1,
        /// <summary> 基本</summary>
        Basic,

        /// <summary> ジョブ一覧</summary>
        JobSummary,
        /// <summary> ジョブ-設定</summary>
        JobSetting,

        /// <summary> アクセス装置一覧</summary>
        AccessDeviceSummary,
        /// <summary> アクセス装置-設定</summary>
        AccessDeviceSetting,

        /// <summary> デバイスタグ一覧</summary>
        DeviceTagSummary,
        /// <summary> デバイスタグ-設定</summary>
        DeviceTagSetting,

        /// <summary> アクセスサーバ一覧</summary>
        AccessServerSummary,
        /// <summary> アクセスサーバ-設定</summary>
        AccessServerSetting,

        /// <summary> アクセス表一覧</summary>
        AccessTableSummary,
        /// <summary> アクセス表設定</summary>
        AccessTableSetting,

        /// <summary> ネットワーク</summary>
        Network,

        /// <summary> オプション</summary>
        Option,

        /// <summary> 変数　一覧</summary>
        VariableSummary,
        /// <summary> 変数　設定</summary>
        VariableSetting,

        /// <summary> DBバッファ　一覧</summary>
        DBBufferSummary,
        /// <summary> DBバッファ　設定</summary>
        DBBufferSetting,

        /// <summary> 構造体　一覧</summary>
        StructureSummary,
        /// <summary> 構造体　設定</summary>
        StructureSetting,

        /// <summary> セキュリティ</summary>
        Security,

        /// <summary> マトリックスLED </summary>
        MatrixLED,
    }
}
