/*
 * Reads an import project file into its own data manager and turns project data into tree tables.
 * The constructor keeps the live project manager and creates and initializes a separate manager
 * for imported data. It also creates two empty tables from table definitions: a pre-import tree
 * list and a reference list. GetImportDataTree fills those two instance tables through
 * per-category helpers and returns them in a new DataSet, while GetProjectDataTree builds a fresh
 * post-import table on each call. Errors are exposed through ErrorInfo, which is bound to the live
 * manager.
 */
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using System.Windows.Forms;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process
{
    /// <summary>
    /// プロジェクトインポートクラス
    /// </summary>
    internal partial class ProjectImporter
    {
        #region プロパティ
        /// <summary>エラー情報</summary>
        public GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.ErrorInfo ErrorInfo
        {
            get
            {
                return m_errorInfo;
            }
        }

        #endregion プロパティ

        #region フィールド

        /// <summary>インポート用プロジェクトデータMGR(元データ)</summary>
        ProjectDataManager m_importDataManager = null;

        /// <summary>プロジェクトデータ管理MGR</summary>
        ProjectDataManager m_projectDataManager = null;

        /// <summary>インポート用テーブル更新MGR（参照元＋参照先）</summary>
        ProjectDataManager m_importCreateDataManager;

        /// <summary>参照リスト</summary>
        private DataTable m_ReferenceList;

        /// <summary>インポート前ツリーリスト</summary>
        private DataTable m_PreTreeList;

        /// <summary>エラー情報</summary>
        private GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.ErrorInfo m_errorInfo = new GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.ErrorInfo();

        #endregion フィールド

        #region publicメソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="projectDataManager">プロジェクトデータ管理</param>
        public ProjectImporter(ProjectDataManager projectDataManager)
        {
            m_projectDataManager = projectDataManager;

            m_importDataManager = new ProjectDataManager();
            m_importDataManager.Initialize();
            // Replaces the error info made by the field initializer with one bound to the live
            // project manager, so ErrorInfo reports against that manager.
            m_errorInfo = new GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.ErrorInfo(m_projectDataManager);

            // Both tables live as long as the importer does and are filled later by
            // GetImportDataTree rather than here.
            TableDefinition.CreateDataTable(2, "IMPORT_REFERENCE_LIST", out m_ReferenceList);
            TableDefinition.CreateDataTable(2, "IMPORT_PRE_LIST", out m_PreTreeList);
        }

        /// <summary>
        /// インポートファイル読み込み
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="ds">DataSet</param>
        /// <returns>処理結果</returns>
        public bool GetImportFile(string filePath, out DataSet ds)
        {
            bool ret;
            // The file is loaded through the import manager created in the constructor, not
            // through the live project manager.
            ProjectFile projectFile = new ProjectFile(m_importDataManager);

            // The reader supplies both the DataSet and the result, and both are passed back
            // unchanged.
            ret = projectFile.ReadProjectFile(filePath, out ds, 1);
            return ret;
        }

        /// <summary>
        /// インポート用データを階層型プロジェクトデータツリー形式で取得する
        /// </summary>
        /// <param name="ds">インポート用データツリー</param>
        /// <returns>処理結果 true：成功 false：失敗</returns>
        public bool GetProjectDataTree(out DataSet ds)
        {
            ds = new DataSet();

            DataTable dt = new DataTable();
            TableDefinition.CreateDataTable(2, "IMPORT_POST_LIST", out dt);

            // Every helper receives the same local table by ref, so the table is built up by this
            // fixed sequence of categories.
            GetJobProjectDataTree(ref dt);
            GetDeviceProjectDataTree(ref dt);
            GetDeviceTagProjectDataTree(ref dt);
            GetServerProjectDataTree(ref dt);
            GetAccessTableProjectDataTree(ref dt);
            GetLocalVariableProjectDataTree(ref dt);
            GetGlobalVariableProjectDataTree(ref dt);
            GetDbBufferProjectDataTree(ref dt);
            GetNetworkProjectDataTree(ref dt);
            GetProjectInfoProjectDataTree(ref dt);
            //プロジェクトデータを階層型プロジェクトデータツリー形式で取得する
            ds.Tables.Add(dt);
            // The helpers return nothing, so this method returns true on every path that reaches
            // here.
            return true;
        }

        /// <summary>
        /// インポート用データを階層型プロジェクトデータツリー形式で取得する
        /// </summary>
        /// <param name="ds">インポート用データツリー</param>
        /// <returns>処理結果 true：成功 false：失敗</returns>
        public bool GetImportDataTree(out DataSet ds)
        {
            ds = new DataSet();

            // Unlike GetProjectDataTree, these helpers work on the instance tables, and some of
            // them also take the reference list.
            GetJobImportDataTree(ref m_PreTreeList, ref m_ReferenceList);
            GetDeviceImportDataTree(ref m_PreTreeList);
            GetDeviceTagImportDataTree(ref m_PreTreeList, ref m_ReferenceList);
            GetServerImportDataTree(ref m_PreTreeList, ref m_ReferenceList);
            GetAccessTableImportDataTree(ref m_PreTreeList, ref m_ReferenceList);
            GetLocalVariableImportDataTree(ref m_PreTreeList);
            GetGlobalVariableImportDataTree(ref m_PreTreeList);
            GetDbBufferImportDataTree(ref m_PreTreeList, ref m_ReferenceList);
            GetNetworkImportDataTree(ref m_PreTreeList);
            GetProjectInfoImportDataTree(ref m_PreTreeList);

            // A DataTable can belong to only one DataSet, so adding these same instance tables to
            // a second DataSet on a later call would throw; this works once per importer.
            ds.Tables.Add(m_PreTreeList);
            ds.Tables.Add(m_ReferenceList);
            return true;
        }

        #endregion publicメソッド
    }
}
