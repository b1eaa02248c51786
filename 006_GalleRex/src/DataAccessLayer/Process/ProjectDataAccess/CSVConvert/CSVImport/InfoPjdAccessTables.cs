/*
 * Exposes the rows of the imported access table CSV as string properties, one row at a time.
 * InitInfo fetches the table from the CSVDataTableManager singleton and sets the row count.
 * SetProperty copies six named columns of the row at m_nowRowIndex, which must be below that
 * count.
 */
using System.Data;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// アクセステーブル.csv 情報管理クラス
    /// </summary>
    internal class InfoPjdAccessTables : InfoBase
    {
        #region メンバ変数

        /// <summary>
        /// アクセステーブルデータテーブル
        /// </summary>
        private DataTable m_dtAccessTable;

        #endregion

        #region プロパティ

        /// <summary>
        /// アクセステーブル番号
        /// </summary>
        internal string AccessTableNo { get; private set; }

        /// <summary>
        /// アクセステーブル名称
        /// </summary>
        internal string AccessTableName { get; private set; }

        /// <summary>
        /// コメント
        /// </summary>
        internal string Comment { get; private set; }

        /// <summary>
        /// 対象サーバ番号
        /// </summary>
        internal string TargetServerNo { get; private set; }

        /// <summary>
        /// テーブル・プロシージャ種別
        /// </summary>
        internal string TableProcType { get; private set; }

        /// <summary>
        /// DBテーブル名
        /// </summary>
        internal string DbTableName { get; private set; }

        #endregion

        #region メソッド

        /// <summary>
        /// 情報クラスを使用する前に初期化
        /// </summary>
        internal override void InitInfo()
        {
            base.InitInfo();

            // The table is looked up by its file ID in CSVExDefine.FID, the ID set defined on the
            // export side.
            CSVDataTableManager.Instance.GetCSVDataList(
                CSVExDefine.FID.ACCESS_TABLE, out this.m_dtAccessTable);

            // m_numOfRow bounds m_nowRowIndex for SetProperty; an empty table gives 0.
            m_numOfRow = this.m_dtAccessTable.Rows.Count;
        }

        /// <summary>
        /// アクセステーブル情報設定
        /// </summary>
        internal override void SetProperty()
        {
            // Every value is kept as a string through ToString, so a DBNull cell becomes empty
            // text and no type conversion happens here. The column names contain spaces and must
            // match the DataTable's column names exactly, or the indexer throws.
            this.AccessTableNo = this.m_dtAccessTable.Rows[this.m_nowRowIndex]["ACCESS TABLE NO"].ToString();
            this.AccessTableName = this.m_dtAccessTable.Rows[this.m_nowRowIndex]["ACCESS TABLE NAME"].ToString();
            this.Comment = this.m_dtAccessTable.Rows[this.m_nowRowIndex]["COMMENT"].ToString();
            this.TargetServerNo = this.m_dtAccessTable.Rows[this.m_nowRowIndex]["TARGET SERVER NO"].ToString();
            this.TableProcType = this.m_dtAccessTable.Rows[this.m_nowRowIndex]["TABLE PROC TYPE"].ToString();
            this.DbTableName = this.m_dtAccessTable.Rows[this.m_nowRowIndex]["DB TABLE NAME"].ToString();
        }

        #endregion
    }
}
