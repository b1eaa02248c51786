/*
 * Exports the user-authentication flag from the SCRTY table of a project DataSet. InitInfo stores
 * the data set through the base and fixes the directory count at one. ChangeDirectory then takes
 * the table's row count and returns the relative path root, and SetProperty reads AUTH_FG of the
 * current row index into AuthenticationFlg.
 */
using System.Data;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    /// <summary>
    /// ユーザ認証情報クラス
    /// </summary>
    internal class InfoSecurity : InfoBase
    {
        #region プロパティ
        /// <summary>認証フラグ</summary>
        internal ushort AuthenticationFlg { get; private set; }
        #endregion

        #region 初期化関数
        /// <summary>
        /// 情報の初期化処理
        /// </summary>
        /// <param name="projectData">プロジェクトデータセット</param>
        internal override void InitInfo(DataSet projectData)
        {
            base.InitInfo(projectData);

            // 固定
            m_numOfDir = 1;
        }
        #endregion

        #region ディレクトリ変更関数
        /// <summary>
        /// ディレクトリを変更する
        /// </summary>
        /// <returns>相対パスルート</returns>
        internal override string ChangeDirectory()
        {
            m_numOfRow = m_projectData.Tables["SCRTY"].Rows.Count;
            return MakeRelativePathRoot();
        }
        #endregion

        #region プロパティ設定関数
        /// <summary>
        /// アクセス行に応じたプロパティに値を設定する
        /// </summary>
        internal override void SetProperty()
        {
            DataRowCollection rows = m_projectData.Tables["SCRTY"].Rows;
            // Field<ushort> throws InvalidCastException if the cell holds DBNull or a value of a
            // type other than ushort.
            AuthenticationFlg = rows[m_nowRowIndex].Field<ushort>("AUTH_FG");
        }
        #endregion
    }
}
