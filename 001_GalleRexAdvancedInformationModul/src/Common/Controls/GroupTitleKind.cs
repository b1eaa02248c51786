/*
 * Names two group-title kinds, Necessary with value zero and Optional with value one.
 */
namespace GalleRex.AdvancedInformationModule.AddinInterface.Common.Controls
{
    public enum GroupTitleKind
    {
        Necessary = 0,
        Optional = 1,
    }
}
