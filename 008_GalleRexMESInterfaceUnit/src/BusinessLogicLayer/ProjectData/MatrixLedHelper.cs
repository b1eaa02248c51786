/*
 * Manages the matrix LED settings category through the project's MatrixLedAccessor. InitializeData
 * without arguments builds a one-row table of default settings from the accessor's table structure
 * and replaces the stored data with it; the overload taking a DataSet does the replacing, so the
 * same path serves fresh and loaded data. Get and Set pass tables straight to and from the
 * accessor and always report success.
 */
using System.Data;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;


namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// カテゴリ：「マトリクスLED」のヘルパークラスです。
    /// </summary>
    class MatrixLedHelper : CategoryHelper
    {
        #region メンバー変数
        /// <summary>
        /// マトリクスLEDアクセサークラスを保持するメンバー変数
        /// </summary>
        MatrixLedAccessor m_matrixLedAccessor;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="projectDataManager">プロジェクトデータ管理クラス</param>
        public MatrixLedHelper(ProjectDataManager projectDataManager)
            : base(projectDataManager)
        {
            // The accessor is taken once at construction, and the initialize and get methods keep
            // using that instance.
            m_matrixLedAccessor = projectDataManager.MatrixLedAccessor;
        }
        #endregion

        #region 基本クラスオーバーライドメソッド

        /// <summary>
        /// プロジェクトデータを初期化する
        /// </summary>
        public override void InitializeData()
        {
            DataSet ds = new DataSet();
            // The default table goes into a DataSet so the DataSet overload, which replaces data
            // by table name, can store it.
            ds.Tables.Add(this.CreateInitializeMatrixLedData());
            this.InitializeData(ds);
        }

        /// <summary>
        /// プロジェクトデータを初期化する
        /// </summary>
        /// <param name="ds">データセット</param>
        public override void InitializeData(DataSet ds)
        {
            // With the default isDeleted flag, a dataset that lacks this table empties the stored
            // matrix LED data.
            m_matrixLedAccessor.ReplaceAllData(ds);
        }
        #endregion

        #region 外部メソッド

        /// <summary>
        /// カテゴリ:マルチLEDのデータを列挙する
        /// </summary>
        /// <param name="dt">データテーブル</param>
        /// <returns>True=正常終了、False=異常終了</returns>
        public bool GetMatrixLedData(out DataTable dt)
        {
            dt = m_matrixLedAccessor.GetAllData();
            return true;
        }

        /// <summary>
        /// カテゴリ:マルチLED情報を設定する
        /// </summary>
        /// <param name="dt">データテーブル</param>
        /// <returns>True=正常終了、False=異常終了</returns>
        public bool SetMatrixLedData(DataTable dt)
        {
            // Reads the accessor from ProjectDataManager again rather than from the cached field;
            // SetData updates rows whose primary key exists and inserts the rest.
            MatrixLedAccessor matorixLedAccessor = this.ProjectDataManager.MatrixLedAccessor;
            matorixLedAccessor.SetData(dt);

            return true;
        }
        #endregion

        #region プライベートメソッド

        /// <summary>
        /// データベースへの格納データを作成する
        /// </summary>
        /// <returns>データテーブル</returns>
        private DataTable CreateInitializeMatrixLedData()
        {
            DataTable dt;
            m_matrixLedAccessor.GetTableStructure(out dt);
            DataRow dr = dt.NewRow();

            // The wrapper writes into dr; only the display code, force-switching and highlight
            // flags are set here, and the row is added to the table after they are filled.
            MatrixLedColumnsData mlcd = new MatrixLedColumnsData(dr);
            mlcd.DefaultDisplayCode = (ushort)TypeOfConstants.ChangeLedDisplay.Display;
            mlcd.ForceSwitchingFlg = (ushort)TypeOfConstants.ForceSwitching.Enable;
            mlcd.HighlightDisplayFlg = (ushort)TypeOfConstants.FinisherDisplaySwitchover.Enable;

            dt.Rows.Add(dr);

            return dt;
        }
        #endregion
    }
}
