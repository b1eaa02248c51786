/*
 * Keeps the project-info table through its accessor. InitializeData builds a table with a single
 * default row (project name, version 1.0, and a function version taken from
 * UniqueFncVerInfoDataIf) and replaces all stored data with it. The get and set methods pass
 * DataTables straight through. SetDataVersion changes the first row by going through the typed
 * column wrappers.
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
        #region Fields

        private ProjectInfoAccessor m_projectInfoAccessor;

        #endregion Fields

        #region Initialization

        public ProjectInfoHelper( ProjectDataManager projectDataManager )
            : base( projectDataManager )
        {
            m_projectInfoAccessor = projectDataManager.ProjectInfoAccessor;
        }

        #endregion Initialization

        #region Overrides

        public override void InitializeData()
        {
            DataSet projectData = new DataSet();
            projectData.Tables.Add( CreateInitializedProjectInfoData() );

            this.InitializeData( projectData );
        }

        public override void InitializeData( DataSet ds )
        {
            // The stored data is replaced wholesale by the DataSet's contents.
            m_projectInfoAccessor.ReplaceAllData( ds, true );
        }

        #endregion Overrides

        #region Public Methods

        public bool GetProjectInfoData( out DataTable dt )
        {
            dt = m_projectInfoAccessor.GetAllData();

            return true;
        }

        public bool SetProjectInfoData( DataTable dt )
        {
            m_projectInfoAccessor.SetData( dt );

            return true;
        }

        #endregion Public Methods

        #region Public Methods
        public void SetDataVersion( DataVersion dataVersion )
        {
            // This assumes the table has at least one row. With no rows, indexing element 0 of the
            // list throws ArgumentOutOfRangeException. Only the first row is changed.
            List<ProjectInfoColumnsData> resultDatas = ProjectInfoColumnsData.GetLists( m_projectInfoAccessor.GetAllData() );
            resultDatas[0].SetDataVersion( dataVersion );

            // The list is re-typed as ColumnsData, which is the element type that
            // SetDataFromColumnsData expects.
            this.SetDataFromColumnsData( m_projectInfoAccessor, resultDatas.ToList<ColumnsData>() );
        }
        #endregion Public Methods
        #region Private Methods

        private DataTable CreateInitializedProjectInfoData()
        {
            DataTable dt;

            // 新規データにする
            m_projectInfoAccessor.GetTableStructure( out dt );

            DataRow dataRow = dt.NewRow();

            // The wrapper writes its properties into dataRow. The row becomes part of the table
            // only when it is added below.
            ProjectInfoColumnsData projectInfoColumnsData = new ProjectInfoColumnsData( dataRow );

            projectInfoColumnsData.ProjectName = "NewProject";
            projectInfoColumnsData.Comment = string.Empty;
            projectInfoColumnsData.LastUpdateDate = "0001010100000000";
            projectInfoColumnsData.MajorVersion = "1";
            projectInfoColumnsData.MinorVersion = "0";
            string tmpFncVer = UniqueFncVerInfoDataIf.GetMultiInsert();
            // A null or empty string gives 0. Anything else is parsed as a ushort, so "3" gives 3,
            // while text that is not numeric or is above 65535 throws.
            if ( string.Empty != tmpFncVer && tmpFncVer != null )
            {
                projectInfoColumnsData.UniqueFunctionVersion = ushort.Parse( tmpFncVer );
            }
            else
            {
                projectInfoColumnsData.UniqueFunctionVersion = 0;
            }

            dt.Rows.Add( dataRow );

            return dt;
        }

        #endregion Private Methods
    }
}
