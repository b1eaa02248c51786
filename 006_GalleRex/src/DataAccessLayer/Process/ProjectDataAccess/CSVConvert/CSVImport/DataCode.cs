/*
 * Defines the numeric REQ_CD values for DB buffer requests: 1 for resend and 2 for clear.
 */
namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// プロジェクトデータのコード値
    /// </summary>
    internal static class DataCode
    {
        /// <summary>DBバッファ要求種別(REQ_CD)</summary>
        internal enum DbBufferRequestCode : ushort
        {
            Resend = 1,
            Clear = 2,
        }
    }
}
