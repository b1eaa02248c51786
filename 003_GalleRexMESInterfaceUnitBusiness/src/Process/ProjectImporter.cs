/*
 * Prepares data for a project import screen. The constructor keeps the caller's project data
 * manager, creates a separate one for import data, and creates the two list tables that the import
 * tree methods fill. GetImportFile reads a file through a ProjectFile built on the import manager.
 * GetProjectDataTree builds a new display table on every call, while GetImportDataTree fills the
 * two tables held by the instance and returns them in a new DataSet.
 */
using System.Data;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process
{
    /// <summary>
    /// プロジェクトインポート機能
    /// </summary>
    internal partial class ProjectImporter
    {
        /// <summary> インポート用データ管理クラス </summary>
        private ProjectDataManager m_importDataManager;
        /// <summary> プロジェクトデータ管理クラス </summary>
        private ProjectDataManager m_projectDataManager;

        /// <summary> インポート作成用データ管理クラス </summary>
        private ProjectDataManager m_importCreateDataManager;

        /// <summary>
        /// Reference list table, filled only by the import tree helpers that take a second table
        /// argument.
        /// </summary>
        private DataTable m_ReferenceList;
        /// <summary>
        /// Import-side tree table, passed by reference to every import tree helper.
        /// </summary>
        private DataTable m_PreTreeList;

        /// <summary> エラー情報 </summary>
        public ErrorInfo ErrorInfo { get { return m_errorInfo; } }
        /// <summary>
        /// The constructor replaces this default instance with one built from the project data
        /// manager.
        /// </summary>
        private ErrorInfo m_errorInfo = new ErrorInfo();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="projectDataManager">プロジェクトデータ管理クラス</param>
        public ProjectImporter(ProjectDataManager projectDataManager)
        {
            m_projectDataManager = projectDataManager;
            // A separate manager so that the import data is kept apart from the caller's project
            // data.
            m_importDataManager = new ProjectDataManager();
            m_importDataManager.Initialize();

            // Rebuilt here because the field initializer has no project data manager to pass.
            m_errorInfo = new ErrorInfo(m_projectDataManager);
            // 各種一覧データテーブル作成
            TableDefinition.CreateDataTable(2, "IMPORT_REFERENCE_LIST", out m_ReferenceList);
            TableDefinition.CreateDataTable(2, "IMPORT_PRE_LIST", out m_PreTreeList);
        }

        /// <summary>
        /// インポートファイルを読み込みdsにデータを格納
        /// </summary>
        /// <param name="filePath">インポートファイルパス</param>
        /// <param name="ds">読み込んだデータ</param>
        public bool GetImportFile(string filePath, out DataSet ds)
        {
            ProjectFile projectFileImport = new ProjectFile(m_importDataManager);
            // The DataSet comes straight from ReadProjectFile, and the caller's success check is
            // the same value that ReadProjectFile returns.
            bool wRet = projectFileImport.ReadProjectFile(filePath, out ds, 1);
            return wRet;
        }

        /// <summary>
        /// ジョブ、デバイス、メモリ、サーバー、アクセステーブル、ローカル変数、
        /// グローバル変数情報画面にデータ表示用のDataSetを作成する。
        /// </summary>
        /// <param name="ds"></param>
        public bool GetProjectDataTree(out DataSet ds)
        {
            ds = new DataSet();
            DataTable displayTable = new DataTable();
            // A new table is made on each call, so no rows carry over from an earlier call.
            TableDefinition.CreateDataTable(2, "IMPORT_POST_LIST", out displayTable);
            // Every helper takes the same table by reference, so the call order sets the order of
            // the sections.
            GetJobProjectDataTree(ref displayTable);
            GetDeviceProjectDataTree(ref displayTable);
            GetDeviceTagProjectDataTree(ref displayTable);
            GetServerProjectDataTree(ref displayTable);
            GetAccessTableProjectDataTree(ref displayTable);
            GetLocalVariableProjectDataTree(ref displayTable);
            GetGlobalVariableProjectDataTree(ref displayTable);
            GetDbBufferProjectDataTree(ref displayTable);
            GetNetworkProjectDataTree(ref displayTable);
            GetProjectInfoProjectDataTree(ref displayTable);
            ds.Tables.Add(displayTable);
            return true;
        }

        /// <summary>
        /// ジョブ、デバイス、メモリ、サーバー、アクセステーブル、ローカル変数、
        /// グローバル変数情報画面にデータ表示用のDataSetを作成する。
        /// </summary>
        /// <param name="ds"></param>
        public bool GetImportDataTree(out DataSet ds)
        {
            ds = new DataSet();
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
            // The DataSet holds the instance's own table objects, so changes from later calls also
            // show in a DataSet that was returned earlier.
            ds.Tables.Add(m_PreTreeList); 
            ds.Tables.Add(m_ReferenceList);
            return true;
        }

    }//class
}
