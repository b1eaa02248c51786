namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>
    /// グループタイトルのフォントを表す。
    /// </summary>
    public enum GroupTitleKind
    {
        /// <summary> 必須 </summary>
        Necessary = 0,

        /// <summary> 任意 </summary>
        Optional = 1,
    }
}
