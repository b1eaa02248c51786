/*
 * Wraps one row of the project information table behind typed properties: name, comment, last save
 * time, a data version split into major and minor strings, and a unique-function version number.
 * It is created either from a fresh row of the PRJ_INFO table definition or around an existing
 * row; SetDataVersion copies both version parts from a DataVersion, and GetLists wraps every row
 * of a table.
 */
using System.Collections.Generic;
using System.Data;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;


namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// プロジェクト情報カラム
    /// </summary>
    class ProjectInfoColumnsData : ColumnsData
    {
        #region プロパティ
        /// <summary>
        /// プロジェクト名
        /// </summary>
        public string ProjectName
        {
            get { return ToString(m_row["PRJ_NM"]); }
            set { m_row["PRJ_NM"] = value; }
        }

        /// <summary>
        /// コメント
        /// </summary>
        public string Comment
        {
            get { return ToString(m_row["CMMNT"]); }
            set { m_row["CMMNT"] = value; }
        }

        /// <summary>
        /// 最終保存日時
        /// </summary>
        public string LastUpdateDate
        {
            // The save time is kept as a string, so no date parsing or formatting happens in this
            // class.
            get { return ToString(m_row["LST_UPDT_DT"]); }
            set { m_row["LST_UPDT_DT"] = value; }
        }

        /// <summary>
        /// メジャーバージョン
        /// </summary>
        public string MajorVersion
        {
            // Versions are stored as strings, and SetDataVersion fills the major and minor parts
            // together.
            get { return ToString(m_row["MJR_VER"]); }
            set { m_row["MJR_VER"] = value; }
        }

        /// <summary>
        /// マイナーバージョン
        /// </summary>
        public string MinorVersion
        {
            get { return ToString(m_row["MNR_VER"]); }
            set { m_row["MNR_VER"] = value; }
        }

        /// <summary>
        /// ユニーク項目機能用バージョン
        /// </summary>
        public ushort UniqueFunctionVersion
        {
            get { return ToUInt16(m_row["UNQ_FNC_VER"]); }
            set { m_row["UNQ_FNC_VER"] = value; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタです。　
        /// </summary>
        public ProjectInfoColumnsData()
        {
            // The row comes from NewRow and is not added to the temporary table, so it stays
            // detached until a caller stores it.
            DataTable dt = new DataTable();
            TableDefinition.CreateDataTable(1, "PRJ_INFO", out dt);
            Row = dt.NewRow();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="row">行</param>
        public ProjectInfoColumnsData(DataRow row)
        {
            // Wraps the given row without copying it; setters change that row directly.
            Row = row;
        }
        #endregion

        #region メソッド

        /// <summary>
        /// データバージョンを設定する
        /// </summary>
        /// <param name="dataVersion">データバージョン</param>
        public void SetDataVersion(DataVersion dataVersion)
        {
            // Writes both version columns of the wrapped row from the DataVersion's accessors.
            MajorVersion = dataVersion.GetMajorVersion();
            MinorVersion = dataVersion.GetMinorVersion();
        }

        /// <summary>
        /// プロジェクト情報情報のリストを取得する
        /// </summary>
        /// <param name="dt">取得元のデータテーブル</param>
        /// <returns>カテゴリ「プロジェクト情報」のリスト</returns>
        public static List<ProjectInfoColumnsData> GetLists(DataTable dt)
        {
            List<ProjectInfoColumnsData> projInfos = new List<ProjectInfoColumnsData>();
            // Produces one wrapper per row in table order; an empty table gives an empty list.
            foreach (DataRow dr in dt.Rows)
            {
                projInfos.Add(new ProjectInfoColumnsData(dr));
            }
            return projInfos;
        }
        #endregion
    }
}
