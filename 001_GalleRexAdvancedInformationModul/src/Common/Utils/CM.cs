/*
 * Holds ushort result codes under the nested Result class, with zero meaning OK and one meaning
 * NG.
 */
namespace GalleRex.AdvancedInformationModule.AddinInterface.Common.Utils
{
    public static class CM
    {
        public static class Result
        {
            // 結果
            public const ushort OK = 0;
            public const ushort NG = 1;
        }
    }
}
