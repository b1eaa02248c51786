/*
 * Wraps one row of the PRJ_INFO table and exposes its project name, comment, update date and
 * version columns as properties that read and write the underlying row by column name. A new
 * instance gets a detached row built from the field definitions. The other constructor and
 * GetLists wrap rows that already exist.
 */
using System.Data;
using System.Collections.Generic;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// PROJECTINFOテーブルコラム
    /// </summary>
    internal class ProjectInfoColumnsData : ColumnsData
    {
        #region Properties
        /// <summary>プロジェクト名</summary>
        public string ProjectName
        {
            get { return ColumnsData.ToString(m_row["PRJ_NM"]); }
            set { m_row["PRJ_NM"] = value; }
        }

        /// <summary>コメント</summary>
        public string Comment
        {
            get { return ColumnsData.ToString(m_row["CMMNT"]); }
            set { m_row["CMMNT"] = value; }
        }

        /// <summary>最終更新日</summary>
        public string LastUpdateDate
        {
            get { return ColumnsData.ToString(m_row["LST_UPDT_DT"]); }
            set { m_row["LST_UPDT_DT"] = value; }
        }

        /// <summary>メジャーバージョン</summary>
        public string MajorVersion
        {
            get { return ColumnsData.ToString(m_row["MJR_VER"]); }
            set { m_row["MJR_VER"] = value; }
        }

        /// <summary>マイナーバージョン</summary>
        public string MinorVersion
        {
            get { return ColumnsData.ToString(m_row["MNR_VER"]); }
            set { m_row["MNR_VER"] = value; }
        }

        /// <summary>顧客固有機能バージョン</summary>
        public ushort UniqueFunctionVersion
        {
            // The only numeric property: the getter converts through ColumnsData.ToUInt16 and the
            // setter stores the ushort as is.
            get { return ColumnsData.ToUInt16(m_row["UNQ_FNC_VER"]); }
            set { m_row["UNQ_FNC_VER"] = value; }
        }
        #endregion Properties

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProjectInfoColumnsData()
        {
            DataTable datatable = new DataTable();
            // Table type 1 with name PRJ_INFO selects the field definitions, so the row gets
            // exactly the columns those definitions list.
            TableDefinition.CreateDataTable(1, "PRJ_INFO", out datatable);

            // NewRow creates a row with the table's schema that is not yet added to its Rows, so
            // the caller must add it to a table to store it.
            Row = datatable.NewRow();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="row">データ行オブジェクト</param>
        public ProjectInfoColumnsData(DataRow row)
        {
            Row = row;
        }

        /// <summary>
        /// メジャーバージョンとマイナーバージョンをセットする。
        /// </summary>
        /// <param name="dataVersion">データバージョン</param>
        public void SetDataVersion(CommonLayer.CommonClass.DataVersion dataVersion)
        {
            MajorVersion = dataVersion.GetMajorVersion();
            MinorVersion = dataVersion.GetMinorVersion();
        }

        /// <summary>
        /// Wraps each row in table order, one instance per row; an empty table gives an empty list.
        /// </summary>
        public static List<ProjectInfoColumnsData> GetLists(DataTable dt)
        {
            List<ProjectInfoColumnsData> dataList = new List<ProjectInfoColumnsData>();
            foreach (DataRow row in dt.Rows)
            {
                dataList.Add(new ProjectInfoColumnsData(row));
            }

            return dataList;
        }
    }
}
