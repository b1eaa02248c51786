namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data
{
    /// <summary>
    /// データツリーのカテゴリを定義します。
    /// </summary>
    public enum DataTreeCategory
    {
        /// <summary> 無し</summary>
        None = 0,
        /// <summary> デバイスタグ</summary>
        DeviceTag = 1,
        /// <summary> デバイスタグ-追加</summary>
        DeviceTagAdd = 2,
        /// <summary> デバイスタグ-名前</summary>
        DeviceTagElement = 3,
        /// <summary> デバイスタグ-編集</summary>
        DeviceTagEdit = 4,

        /// <summary> 変数</summary>
        Variable = 5,
        /// <summary> 変数-ローカル変数</summary>
        VariableLocal = 6,
        /// <summary> 変数-ローカル変数-名前</summary>
        VariableLocalEdit = 7,
        /// <summary> 変数-グローバル変数</summary>
        VariableGlobal = 8,
        /// <summary> 変数-グローバル変数-名前</summary>
        VariableGlobalEdit = 9,
        /// <summary> 変数-システム変数</summary>
        VariableSystem = 10,

        /// <summary> 定数・マクロ</summary>
        ConstMacro = 11,
        /// <summary> 定数</summary>
        Const = 12,
        /// <summary> 定数-整数</summary>
        ConstInteger = 13,
        /// <summary> 定数-実数</summary>
        ConstReal = 14,
        /// <summary> 定数-文字列</summary>
        ConstString = 15,

        /// <summary> マクロ</summary>
        Macro = 16,
        /// <summary> マクロ-契機データモニタリング</summary>
        MacroDateTriggerMonitoring = 17,
        /// <summary> マクロ-契機データトリガ</summary>
        MacroDateTrigger = 18,
        /// <summary> マクロ-ジョブデータ</summary>
        MacroDateJob = 19,
        /// <summary> マクロ-サーバデータ</summary>
        MacroDateSever = 20,
        /// <summary> マクロ-文字列データ</summary>
        MacroDateString = 21,
        /// <summary> マクロ-Action実行失敗番号</summary>
        MacroFailedActionNo = 22,
        /// <summary> マクロ-DATE-TIME追加要素</summary>
        DateTimeElem = 23,
        /// <summary> マクロ-PRECISION追加要素</summary>
        Precision = 24,
    }
}
