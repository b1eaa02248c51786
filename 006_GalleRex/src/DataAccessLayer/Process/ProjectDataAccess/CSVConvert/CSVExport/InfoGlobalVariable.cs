/*
 * Exports the rows of the GLBL_VAR table in a project DataSet through the InfoBase export steps.
 * InitInfo sets the directory count to one. ChangeDirectory records the table's row count and
 * returns the root relative path. SetProperty copies the columns of the row at m_nowRowIndex into
 * the read-only properties, so that index must stay below the row count recorded by
 * ChangeDirectory.
 */
using GalleRex.MESInterfaceUnit.DataAccessLayer.Common;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess;
using System.Data;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    /// <summary>
    /// グローバル変数シートのエクスポートクラス
    /// </summary>
    class InfoGlobalVariable : InfoBase
    {
        /// <summary>
        /// グローバル変数名
        /// </summary>
        internal string GlobalVariableName { get; private set; }
        /// <summary>
        /// データ型コード
        /// </summary>
        internal ushort DataTypeCode { get; private set; }
        /// <summary>
        /// STRING型のサイズ
        /// </summary>
        internal ushort StringSize { get; private set; }
        /// <summary>
        /// 変数コメント
        /// </summary>
        internal string Comment { get; private set; }
        /// <summary>
        /// 順序
        /// </summary>
        internal ushort Order { get; private set; }


        internal override void InitInfo(DataSet projectData)
        {
            base.InitInfo(projectData);
            // Set after base.InitInfo so this fixed value of one is what stays.
            this.m_numOfDir = 1;    //固定値
        }
        internal override string ChangeDirectory()
        {
            // The row count is read on each call, so rows added to GLBL_VAR before this call are
            // included in the count.
            this.m_numOfRow = this.m_projectData.Tables["GLBL_VAR"].Rows.Count;
            return this.MakeRelativePathRoot();
        }
        internal override void SetProperty()
        {
            DataRowCollection rowCol = this.m_projectData.Tables["GLBL_VAR"].Rows;
            this.GlobalVariableName = rowCol[this.m_nowRowIndex]["GLBL_VAR_NM"].ToString();
            // Field<ushort> throws when the cell is DBNull or holds another type, unlike the
            // ToString() reads of the text columns.
            this.DataTypeCode = rowCol[this.m_nowRowIndex].Field<ushort>("DT_TYP_CD");
            this.StringSize = rowCol[this.m_nowRowIndex].Field<ushort>("STR_SZ");
            this.Comment = rowCol[this.m_nowRowIndex]["CMMNT"].ToString();
            this.Order = rowCol[this.m_nowRowIndex].Field<ushort>("ODR");
        }
    }
}
