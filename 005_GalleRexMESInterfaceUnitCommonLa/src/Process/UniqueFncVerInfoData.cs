/*
 * Returns the multi-insert identifier as text and keeps it in the static m_multiInsert. The first
 * call stores "1", and later calls return the stored value.
 */
namespace GalleRex.MESInterfaceUnit.CommonLayer.Process
{
    /// <summary>
    /// 固有ファイルの情報を取得するクラス
    /// </summary>
    internal static class UniqueFncVerInfoData
    {
        #region 固有ファイル情報クラス

        #region 設定・取得用に使用
        internal static string m_multiInsert = string.Empty;

        #endregion

        /// <summary>
        /// 固有ファイルから書き込み可能識別IDの情報を取得する
        /// </summary>
        /// <returns></returns>
        internal static string GetMultiInsertInfo()
        {
            // The field is reassigned only when it is null or empty, so a value already set
            // through the internal field is returned as it stands.
            if (!string.IsNullOrEmpty(m_multiInsert))
            {
                //既に取得済み
                return m_multiInsert;
            }

            //2.12版以前はMultiInsert=1指定で一度値を取得すればいいので無条件でm_multiInsertは1にしていた。
            //その他固有ファイルのバージョンは他に存在しないので。
            //2.14版以降はMultiInsert=0も存在するが、MITT側で使用していないので変更はしない。
            m_multiInsert = "1";
            return m_multiInsert;

        }
        #endregion
    }
}
