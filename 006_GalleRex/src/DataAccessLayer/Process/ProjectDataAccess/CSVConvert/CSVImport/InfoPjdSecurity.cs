using System.Data;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// ユーザ認証プロジェクトデータ情報クラス
    /// </summary>
    internal class InfoPjdSecurity : InfoBase
    {
        #region フィールド
        /// <summary>ユーザ認証データテーブル</summary>
        private DataTable m_dtSecurity;
        #endregion

        #region プロパティ
        /// <summary>認証フラグ</summary>
        internal string UseUserAuth { get; private set; }
        #endregion

        #region 初期化関数
        /// <summary>
        /// 情報の初期化処理
        /// </summary>
        internal override void InitInfo()
        {
            base.InitInfo();
            // The row count of the SECURITY table sets how many rows the base iteration visits.
            CSVDataTableManager.Instance.GetCSVDataList(CSVExDefine.FID.SECURITY, out m_dtSecurity);
            m_numOfRow = m_dtSecurity.Rows.Count;
        }
        #endregion

        #region プロパティ設定関数
        /// <summary>
        /// アクセス行に応じたプロパティに値を設定する
        /// </summary>
        internal override void SetProperty()
        {
            // ToString turns a DBNull cell into an empty string, so a missing value becomes ""
            // rather than null.
            UseUserAuth = m_dtSecurity.Rows[m_nowRowIndex]["USE USER AUTH"].ToString();
        }
        #endregion
    }
}
