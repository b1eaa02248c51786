/*
 * Holds per-tag settings: three flags fixed at construction, and an ErrorShown flag that starts
 * false and can be changed afterwards.
 */
namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// タグ毎の該当するコントロールへの定義
    /// </summary>
    internal class ActionCellSettingInformation
    {
        public ActionCellSettingInformation(bool withCheck, bool isLump, bool isLast)
        {
            WithCheck = withCheck;
            IsLump = isLump;
            IsLast = isLast;

            ErrorShown = false;
        }

        public bool WithCheck { get; private set; }

        public bool IsLump { get; private set; }

        public bool IsLast { get; private set; }

        public bool ErrorShown { get; set; }
    }
}
