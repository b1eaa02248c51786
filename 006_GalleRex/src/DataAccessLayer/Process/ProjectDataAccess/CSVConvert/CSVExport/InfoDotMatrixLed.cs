using System;
using System.Data;
using CommonLayer;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    /// <summary>
    /// DOTMATRIX LED information
    /// </summary>
    internal class InfoDotMatrixLed : InfoBase
    {
        /// <summary>
        /// Default display code
        /// </summary>
        internal UInt16 DefaultDisplayCode { get; private set; }
        /// <summary>
        /// Force switching flag
        /// </summary>
        internal UInt16 ForceSwitchingFlg { get; private set; }
        /// <summary>
        /// Highlight display flag
        /// </summary>
        internal UInt16 HighlightDisplayFlg { get; private set; }

        //------------------------------------------------------------------
        //	brief: Initializes the information
        //----------------: 
        //	param [DataSet] : projectData : project data
        //------------------------------------------------------------------
        internal override void InitInfo(DataSet projectData)
        {
            base.InitInfo(projectData);

            // The LED settings form a single directory level.
            m_numOfDir = 1;
        }

        //------------------------------------------------------------------
        //	brief: Changes the directory
        //----------------: 
        //	return : relative path
        //------------------------------------------------------------------
        internal override string ChangeDirectory()
        {
            // One exported row per MTRX_LED record; the row count has to be set here before
            // SetProperty is called for each index.
            m_numOfRow = m_projectData.Tables["MTRX_LED"].Rows.Count;

            return MakeRelativePathRoot();
        }

        //------------------------------------------------------------------
        //	brief: Reads the setting values of the current row
        //------------------------------------------------------------------
        internal override void SetProperty()
        {
            DataRowCollection drc = m_projectData.Tables["MTRX_LED"].Rows;

            #region === Settings ===

            // Field<UInt16> throws if the column holds DBNull or a value of another type, so these
            // columns must be stored as UInt16 and be non-null.
            DefaultDisplayCode = drc[m_nowRowIndex].Field<UInt16>("DFLT_DISP_CD");
            ForceSwitchingFlg = drc[m_nowRowIndex].Field<UInt16>("FRC_SWTCHNG_FG");
            HighlightDisplayFlg = drc[m_nowRowIndex].Field<UInt16>("HILGHT_DISP_FG");

            #endregion
        }
    }
}
