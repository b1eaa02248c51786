/*
 * Wraps the transaction calls of the tool-addin data chosen by a usage value, always fetched
 * through the AddinManager singleton. A caller starts a transaction, then ends it with either a
 * commit or a rollback for the same usage. Commit may also refresh version info first.
 */
using GalleRex.MESInterfaceUnit.AddinLayer.Common;
using GalleRex.MESInterfaceUnit.AddinLayer.Process;

namespace GalleRex.MESInterfaceUnit.AddinLayer.AMInterface
{
    /// <summary>
    /// トランザクション管理
    /// </summary>
    public static class AMTransactionIF
    {
        /// <summary>
        /// トランザクション開始
        /// </summary>
        /// <param name="use">ツール・アドインデータ使用用途</param>
        public static void TransactionStart(TAUse use = TAUse.NORMAL)
        {
            AddinManager.Instance().ToolAddinData(use).TransactionStart();
        }
        /// <summary>
        /// トランザクション確定
        /// </summary>
        /// <param name="use">ツール・アドインデータ使用用途</param>
        public static void TransactionCommit(TAUse use = TAUse.NORMAL)
        {
            // Version info is refreshed before the data is committed, except for the DIAGNOSIS
            // usage, where only the commit runs.
            if (use != TAUse.DIAGNOSIS)
            {
                AddinManager.Instance().UpdateVersionInfo(use);
            }
            
            AddinManager.Instance().ToolAddinData(use).TransactionCommit();
        }
        /// <summary>
        /// トランザクション取り消し
        /// </summary>
        /// <param name="use">ツール・アドインデータ使用用途</param>
        public static void TransactionRollback(TAUse use = TAUse.NORMAL)
        {
            AddinManager.Instance().ToolAddinData(use).TransactionRollback();
        }
    }
}
