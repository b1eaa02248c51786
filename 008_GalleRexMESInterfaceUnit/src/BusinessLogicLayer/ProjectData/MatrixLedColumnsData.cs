/*
 * Wraps one row of the MTRX_LED table and exposes its display-code and flag columns as ushort
 * properties that read and write that row. A row comes either from an existing DataTable through
 * GetLists or, with the parameterless constructor, from a fresh table built by TableDefinition for
 * the MC setting generation.
 */
using System.Collections.Generic;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;


namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// 各列データクラス
    /// </summary>
    internal class MatrixLedColumnsData : ColumnsData
    {
        /// <summary>
        /// 初期表示
        /// </summary>
        public ushort DefaultDisplayCode
        {
            // Getters convert the stored column value through the inherited ToUInt16; setters
            // write the ushort straight into m_row.
            get { return ToUInt16(m_row["DFLT_DISP_CD"]); }
            set { m_row["DFLT_DISP_CD"] = value; }
        }

        /// <summary>
        /// 強制表示切替
        /// </summary>
        public ushort ForceSwitchingFlg
        {
            get { return ToUInt16(m_row["FRC_SWTCHNG_FG"]); }
            set { m_row["FRC_SWTCHNG_FG"] = value; }
        }

        /// <summary>
        /// ハイライト表示
        /// </summary>
        public ushort HighlightDisplayFlg
        {
            get { return ToUInt16(m_row["HILGHT_DISP_FG"]); }
            set { m_row["HILGHT_DISP_FG"] = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MatrixLedColumnsData()
        {
            DataTable dt = new DataTable();
            TableDefinition.CreateDataTable((ushort)ProgramDefine.SettingGenerationType.MC, "MTRX_LED", out dt); ;
            // NewRow gives a row with the table's schema that is not yet added to its Rows
            // collection.
            Row = dt.NewRow();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="row">各列データクラス</param>
        public MatrixLedColumnsData(DataRow row)
        {
            Row = row;
        }

        /// <summary>
        /// 各列数データクラスリスト取得
        /// </summary>
        /// <param name="dt">対象データテーブル</param>
        /// <returns>各列数データクラスリスト</returns>
        public static List<MatrixLedColumnsData> GetLists(DataTable dt)
        {
            List<MatrixLedColumnsData> list = new List<MatrixLedColumnsData>();
            foreach (DataRow row in dt.Rows)
            {
                // One wrapper per row, in the order of dt.Rows.
                list.Add(new MatrixLedColumnsData(row));
            }
            return list;
        }
    }
}
