namespace GalleRex.AdvancedInformationModule.AddinInterface
{
    /// <summary>
    /// Entry point a plug-in exposes, grouping the common, accessory and data address contracts the
    /// tool calls.
    /// </summary>
    public interface IToolAddin
    {
        /// <summary>
        /// 機能拡張共通IFクラス
        /// </summary>
        ICommonInfo CommonIF { get; }

        /// <summary>
        /// アクセサリ機能拡張情報インターフェースクラス
        /// </summary>
        IAccessoryInfo AccessoryIF { get; }

        /// <summary>
        /// データアドレス機能拡張情報
        /// </summary>
        IDataAddressInfo DataAddressIF { get; }

    }
}
