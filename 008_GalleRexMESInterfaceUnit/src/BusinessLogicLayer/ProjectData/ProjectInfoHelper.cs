/*
 * Manages the project information table through the manager's project-info accessor. It can seed
 * the table with one default row, read or overwrite it wholesale, and update the data version
 * stored on its first row. InitializeData() builds the default row with
 * CreateInitializedProjectInfoData and hands it, wrapped in a DataSet, to the overload that
 * replaces all accessor data. SetDataVersion reads the rows, edits the first one and writes them
 * back through the base class's SetDataFromColumnsData.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    internal class ProjectInfoHelper : CategoryHelper
    {
        private ProjectInfoAccessor m_projectInfoAccessor;

        public ProjectInfoHelper(ProjectDataManager projectDataManager)
        : base(projectDataManager)
        {
            this.m_projectInfoAccessor = projectDataManager.ProjectInfoAccessor;
        }

        public override void InitializeData()
        {
            DataSet data = new DataSet();
            data.Tables.Add(CreateInitializedProjectInfoData());
            InitializeData(data);
        }

        public override void InitializeData(DataSet ds)
        {
            m_projectInfoAccessor.ReplaceAllData(ds, true);
        }

        public bool GetProjectInfoData(out DataTable dt)
        {
            // Always returns true; the table comes straight from GetAllData.
            dt = m_projectInfoAccessor.GetAllData();
            return true;
        }

        public bool SetProjectInfoData(DataTable dt)
        {
            m_projectInfoAccessor.SetData(dt);
            return true;
        }

        public void SetDataVersion(DataVersion dataVersion) 
        {
            // Precondition: the table must hold at least one row, or lists[0] throws
            // ArgumentOutOfRangeException; only the first row's version is changed.
            List<ProjectInfoColumnsData> lists = ProjectInfoColumnsData.GetLists(m_projectInfoAccessor.GetAllData());
            lists[0].SetDataVersion(dataVersion);
            // The list is converted to the base ColumnsData type because SetDataFromColumnsData
            // takes List<ColumnsData>.
            SetDataFromColumnsData(m_projectInfoAccessor, lists.ToList<ColumnsData>());
        }

        /// <summary>
        /// プロジェクトテーブルを初期化データで作成する
        /// </summary> 
        private DataTable CreateInitializedProjectInfoData()
        {
            DataTable tbl;
            // The empty table comes from the accessor, so the new row has the table's own columns;
            // it is filled through ProjectInfoColumnsData before being added.
            m_projectInfoAccessor.GetTableStructure(out tbl);
            DataRow row = tbl.NewRow();

            ProjectInfoColumnsData columnsData = new ProjectInfoColumnsData(row);
            columnsData.ProjectName = "NewProject";
            columnsData.Comment = "";
            columnsData.LastUpdateDate = "0001010100000000";
            columnsData.MajorVersion = "1";
            columnsData.MinorVersion = "0";
            //ユニファイドファンクションバージョン
            string value = GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface.UniqueFncVerInfoDataIf.GetMultiInsert();
            // A null or empty value gives version 0; any other text must parse as a ushort (0 to
            // 65535), or ushort.Parse throws.
            if (value != string.Empty && value != null)
            {
                columnsData.UniqueFunctionVersion = ushort.Parse(value);
            }
            else { columnsData.UniqueFunctionVersion = 0; }
            // The table returned holds exactly this one row.
            tbl.Rows.Add(row);
            return tbl;
        }
    }
}
