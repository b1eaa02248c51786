/*
 * Holds, as string constants, the name of the error information table and the names of its fields,
 * so code that looks them up by name shares one spelling.
 */
namespace GalleRex.MESInterfaceUnit.AddinLayer.Common
{
    
    internal static class ErrorTable
    {
        public const string ERROR_INFO = "ERROR_INFO";
    }

    internal static class ErrorField
    {
        public const string ERROR_CODE = "ERROR_CODE";
        public const string ERROR_CODE_SUB = "ERROR_CODE_SUB";
        public const string ERROR_NOTE1 = "ERROR_NOTE1";
        public const string ERROR_NOTE2 = "ERROR_NOTE2";
        public const string ERROR_NOTE3 = "ERROR_NOTE3";
    }
}
