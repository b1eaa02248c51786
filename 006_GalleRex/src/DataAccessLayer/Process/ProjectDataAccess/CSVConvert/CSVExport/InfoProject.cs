/*
 * Exposes the project name and comment from PRJ_INFO as a single root directory. ChangeDirectory
 * sets one entry per PRJ_INFO row, and SetProperty reads the row at m_nowRowIndex.
 */
using System.Data;
using System.Linq.Expressions;
using CLRWrapperMESIFLIB;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    //------------------------------------------------------------------------------
    /// <summary>
    ///プロジェクト情報取得クラス
    /// </summary>
    //------------------------------------------------------------------------------
    internal class InfoProject : InfoBase
    {
        internal string ProjectName{get;private set;}
        internal string Comment{get;private set;}

        internal override void InitInfo(DataSet projectData)
        {
            base.InitInfo(projectData);
            m_numOfDir = 1;
        }
        internal override string ChangeDirectory()
        {
            // The row count is taken when the directory is entered, not in InitInfo, so it
            // reflects the table at that moment.
            m_numOfRow = m_projectData.Tables["PRJ_INFO"].Rows.Count;
            return MakeRelativePathRoot();
        }
        internal override void SetProperty()
        {
            DataRowCollection prjInfo = m_projectData.Tables["PRJ_INFO"].Rows;
            ProjectName = prjInfo[m_nowRowIndex]["PRJ_NM"].ToString();
            Comment = prjInfo[m_nowRowIndex]["CMMNT"].ToString();
        }
    }
}
