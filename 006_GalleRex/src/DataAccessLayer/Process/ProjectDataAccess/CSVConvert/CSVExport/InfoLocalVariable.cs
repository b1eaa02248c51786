/*
 * Reads local variables one row at a time from the LCL_VAR table of the project DataSet into
 * properties for export. InitInfo runs the base initialization and sets one directory.
 * ChangeDirectory records the table's row count in m_numOfRow and returns the path from
 * MakeRelativePathRoot. SetProperty then copies the row at m_nowRowIndex, so it relies on the base
 * class keeping that index below the row count.
 */
using System.Data;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    /// <summary>
    /// ローカル変数のブロック
    /// </summary>
    class InfoLocalVariable : InfoBase
    {
        #region プロパティ

        /// <summary>
        /// ローカル変数名
        /// </summary>
        internal string LocalVariableName { get; private set; }

        /// <summary>
        /// データタイプ
        /// </summary>
        internal ushort DataTypeCode { get; private set; }

        /// <summary>
        /// 文字列長
        /// </summary>
        internal ushort StringSize { get; private set; }

        /// <summary>
        /// コメント
        /// </summary>
        internal string Comment { get; private set; }

        /// <summary>
        /// 並び
        /// </summary>
        internal ushort Order { get; private set; }

        #endregion

        #region メソッド

        /// <summary>
        /// ローカル変数を初期化
        /// </summary>
        internal override void InitInfo(DataSet projectData)
        {
            // 親クラスの初期化処理の実行
            base.InitInfo(projectData);

            // ディレクトリ数は１
            m_numOfDir = 1;
        }

        /// <summary>
        /// 親テーブルから次のテーブルに移動
        /// </summary>
        internal override string ChangeDirectory()
        {
            m_numOfRow = m_projectData.Tables["LCL_VAR"].Rows.Count;

            return MakeRelativePathRoot();
        }

        /// <summary>
        /// プロパティをセット
        /// </summary>
        internal override void SetProperty()
        {
            DataRowCollection drc = m_projectData.
                Tables["LCL_VAR"].Rows;

            LocalVariableName = drc[m_nowRowIndex]["LCL_VAR_NM"].ToString();
            
            // Field<ushort> needs the column to hold a ushort, so a DBNull or another type throws;
            // the string columns go through ToString, which turns DBNull into an empty string.
            DataTypeCode = drc[m_nowRowIndex].Field<ushort>("DT_TYP_CD");

            StringSize = drc[m_nowRowIndex].Field<ushort>("STR_SZ");
            
            Comment = drc[m_nowRowIndex]["CMMNT"].ToString();
            
            Order = drc[m_nowRowIndex].Field<ushort>("ODR");
        }

        #endregion
    }
}
