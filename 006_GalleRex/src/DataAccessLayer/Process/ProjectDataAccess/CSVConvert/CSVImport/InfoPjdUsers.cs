/*
 * Loads the user CSV table and exposes one user row at a time. InitInfo fetches the table for
 * CSVExDefine.FID.USER and sets m_numOfRow. When the table has no rows, InitInfo reports one row
 * and sets isDefault, and SetProperty then fills fixed default values instead of reading the empty
 * table.
 */
using System.Data;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// ユーザーのブロック
    /// </summary>
    class InfoPjdUsers : InfoBase
    {
        /// <summary>
        /// デフォルト対応フラグ
        /// trueの場合は1行目のみ使用
        /// </summary>
        internal bool isDefault = false;

        /// <summary>
        /// 一時変数を管理しているデータテーブルの参照オブジェクト
        /// </summary>
        private DataTable m_dtUser;

        #region プロパティ
        internal string UserId { get; private set; }
        internal string UserName { get; private set; }
        internal string Password { get; private set; }

        #endregion

        #region メソッド

        /// <summary>
        /// ユーザーの情報を初期化
        /// </summary>
        internal override void InitInfo()
        {
            // 親クラスの初期化処理の実行
            base.InitInfo();

            // デフォルト対応フラグの初期化
            isDefault = false;

            // データテーブルを取得を取得
            CSVDataTableManager.Instance.
                GetCSVDataList(CSVExDefine.FID.USER, out m_dtUser);

            // 行数セット
            m_numOfRow = m_dtUser.Rows.Count;

            // ユーザーのブロックが存在しない場合の対応
            if (m_numOfRow == 0)
            {
                // Reporting one row keeps a single user record even when there is no user block;
                // without the flag, SetProperty would index row 0 of an empty table and throw.
                m_numOfRow = 1;
                isDefault = true;
            }
        }

        /// <summary>
        /// プロパティをセット
        /// </summary>
        internal override void SetProperty()
        {
            // ユーザーのブロックが存在しない場合
            if (isDefault)
            {
                // The default path returns early with fixed literals, so m_dtUser is never read
                // while isDefault is true.
                UserId = "1";   // データモデルとの相違をなくすため
                UserName   = "RD81MES96";
                Password   = "MELVIRIX";
                return;
            }

            UserId   = m_dtUser.Rows[m_nowRowIndex]["ACCOUNT NO"].ToString();
            UserName = m_dtUser.Rows[m_nowRowIndex]["USER NAME"].ToString();
            Password = m_dtUser.Rows[m_nowRowIndex]["PASSWORD"].ToString();
        }

        #endregion
    }
}
