/*
 * Manages the matrix LED settings in the project data through the MatrixLedAccessor taken from
 * ProjectDataManager at construction. Initializing builds a one-row table of defaults and replaces
 * all stored data with it. Reads return the whole table, and writes hand a table to the accessor.
 */
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    internal class MatrixLedHelper : CategoryHelper
    {
        private MatrixLedAccessor m_matrixLedAccessor;

        public MatrixLedHelper(ProjectDataManager projectDataManager) : base(projectDataManager)
        {
            m_matrixLedAccessor = projectDataManager.MatrixLedAccessor;
        }

        /// <summary>
        /// The parameterless overload wraps the default table in a DataSet and passes it to the
        /// DataSet overload, so both paths end in ReplaceAllData.
        /// </summary>
        public override void InitializeData()
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(CreateInitializeMatrixLedData());
            InitializeData(ds);
        }

        public override void InitializeData(DataSet ds)
        {
            m_matrixLedAccessor.ReplaceAllData(ds, true);
        }

        public bool GetMatrixLedData(out DataTable dt)
        {
            dt = m_matrixLedAccessor.GetAllData();
            return true;
        }

        public bool SetMatrixLedData(DataTable dt)
        {
            // This reads the accessor from the ProjectDataManager property, not from the field
            // captured in the constructor.
            MatrixLedAccessor matrixLedAccessor = ProjectDataManager.MatrixLedAccessor;
            matrixLedAccessor.SetData(dt);
            return true;
        }

        /// <summary>
        /// Starting from the accessor's table structure gives the new row the stored columns. The
        /// default row shows the corporate logo, with forced switching and highlighting both set to
        /// invalid.
        /// </summary>
        private DataTable CreateInitializeMatrixLedData()
        {
            DataTable dt;
            m_matrixLedAccessor.GetTableStructure(out dt);
            DataRow newRow = dt.NewRow();
            MatrixLedColumnsData columns = new MatrixLedColumnsData(newRow);
            columns.DefaultDisplayCode = (ushort)MatrixLedDefaultDisplayCode.CORPORATE_LOGO;
            columns.ForceSwitchingFlg = (ushort)DisplayConstant.MatrixLedForceFlag.INVALID;
            columns.HighlightDisplayFlg  = (ushort)DisplayConstant.MatrixLedHighlightFlag.INVALID;
            dt.Rows.Add(newRow);
            return dt;
        }
    }
}
