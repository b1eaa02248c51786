/*
 * Keeps tool addin information in a DataSet holding one table whose layout comes from
 * TableDefinition.AddinInfo. Initialize must run before GetData or GetTable, because until then
 * the DataSet field is null. RemoveData clears the stored data by building a fresh DataSet in
 * place of the old one. GetData hands out a copy, while GetTable hands out the stored table
 * itself.
 */
using GalleRex.MESInterfaceUnit.AddinLayer.AddinData;
using System;
using System.Data;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;

namespace GalleRex.MESInterfaceUnit.AddinLayer.AddinInfo
{
    class ToolAddinInfo : IDisposable
    {
        /// <summary>Tool addin infomation data</summary>
        private DataSet m_addinInfo;

        #region "InnerMethod"
        /// <summary>
        /// constructor
        /// </summary>
        internal ToolAddinInfo()
        {
        }
        /// <summary>
        /// リソースを開放します。
        /// </summary>
        /// <param name="disposing">
        /// マネージリソースとアンマネージリソースの両方を開放する場合 true、
        /// アンマネージリソースのみを開放する場合は false を指定します。
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            // Only the managed DataSet is released, so a call with false does nothing.
            if (disposing)
            {
                if (null != m_addinInfo)
                {
                    m_addinInfo.Dispose();
                }
            }
        }
        /// <summary>
        /// リソースを開放します。
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// 初期化処理をおこなう
        /// </summary>
        internal void Initialize()
        {
            InitAddinInfo();
        }
        /// <summary>
        /// アドイン情報を生成する
        /// </summary>
        internal void InitAddinInfo()
        {
            DataTable addinInfo = null;

            m_addinInfo = new DataSet();
            // Invariant culture keeps the DataSet's culture-dependent handling the same on every
            // machine.
            m_addinInfo.Locale = System.Globalization.CultureInfo.InvariantCulture;

            TableDefinition.AddinInfo(out addinInfo);

            // ツールアドイン情報テーブルを追加
            m_addinInfo.Tables.Add(addinInfo);
        }
        /// <summary>
        /// アドイン情報を取得する
        /// </summary>
        /// <param name="addinInfo">アドイン情報</param>
        internal void GetData(out DataSet addinInfo)
        {
            // Copy duplicates both structure and rows, so callers' edits never reach the stored
            // information.
            addinInfo = m_addinInfo.Copy();
        }
        /// <summary>
        /// アドイン情報を削除する
        /// </summary>
        internal void RemoveData()
        {
            InitAddinInfo();
        }
        /// <summary>
        /// 指定したテーブル名の情報を返却する
        /// </summary>
        /// <param name="tableName">テーブル名</param>
        /// <param name="table">テーブル情報</param>
        /// <returns>AMResult</returns>
        internal AMResult GetTable(string tableName, out DataTable table)
        {
            AMResult ret = AMResult.OK;

            // An unknown name gives NG and a null table instead of throwing.
            if (m_addinInfo.Tables.Contains(tableName))
            {
                // 指定したテーブルの情報を返却する
                table = m_addinInfo.Tables[tableName];
            }
            else
            {
                // 異常返却
                ret = AMResult.NG;

                table = null;
            }

            return ret;
        }
        #endregion
    }
}
