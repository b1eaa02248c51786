/*
 * Keeps one process-wide set of registered connection IDs in a static HashSet that every caller
 * shares, since the class cannot be instantiated. SetEntry adds or removes an ID, ClearEntry
 * empties the set, and CheckConnection reports whether an ID is in it.
 */
using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Connection
{
    /// <summary>
    /// 接続先情報を管理するユーティリティクラス
    /// </summary>
    public sealed class ConnectionHelper
    {
        #region コンストラクタ(暗黙的に生成させない)
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private ConnectionHelper() { }
        #endregion

        #region 接続先情報設定
        /// <summary>
        /// 接続先情報をクリアします
        /// </summary>
        public static void ClearEntry()
        {
            // After this call, CheckConnection returns false for every ID until SetEntry registers
            // one again.
            m_entryID.Clear();
        }

        /// <summary>
        /// 接続先情報を設定します
        /// </summary>
        /// <param name="connectionID">接続先ID</param>
        /// <param name="entry">情報登録</param>
        public static void SetEntry(ushort connectionID, bool entry)
        {
            if (entry)
            {
                // Adding an ID that is already present leaves the set unchanged, so registering it
                // twice still needs only one removal.
                m_entryID.Add(connectionID);
            }
            else
            {
                // Removing an ID that was never registered does nothing and raises no error.
                m_entryID.Remove(connectionID);
            }
        }

        /// <summary>
        /// 指定した接続先IDが接続先グループに登録されているかチェックする
        /// </summary>
        /// <param name="connectionID">接続先ID</param>
        /// <returns>チェック結果(true=登録済、false=未登録)</returns>
        public static bool CheckConnection(ushort connectionID)
        {
            return m_entryID.Contains(connectionID);
        }
        #endregion

        #region 内部フィールド
        /// <summary>接続先ID</summary>
        private static HashSet<ushort> m_entryID = new HashSet<ushort>();
        #endregion
    }
}
