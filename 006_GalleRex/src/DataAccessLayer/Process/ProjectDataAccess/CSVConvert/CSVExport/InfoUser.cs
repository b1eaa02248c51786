/*
 * Exports user entries from the project data's USR table. InitInfo fixes the folder count at one,
 * ChangeDirectory resets the row count and returns the root-relative path, and SetProperty copies
 * the name and display order of the row at the current index.
 */
using System.Data;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Process.Utility;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport;


namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
  /// <summary>
  /// ユーザー情報（オプション）(CSV_FID_S30)
  /// </summary>
  internal class InfoUser :InfoBase
  {
    #region プロパティ
    /// <summary>ユーザー名</summary>
    internal string UserName { get; private set; }

    /// <summary>表示順</summary>
    internal ushort Order { get; private set; }
    #endregion

    #region インターフェース実装
    internal override void InitInfo(DataSet projectData)
    {
      base.InitInfo(projectData);
      m_numOfDir = 1;  // 配下に存在するフォルダ数
    }

    internal override string ChangeDirectory()
    {
      m_numOfRow = 0;  // 指定行数

      return this.MakeRelativePathRoot();
    }

    internal override void SetProperty()
    {
      DataRowCollection row = m_projectData.Tables["USR"].Rows;

      UserName = row[m_nowRowIndex]["USR_NM"].ToString();
      // Field<ushort> throws if ODR holds DBNull or a value whose stored type is not ushort, so
      // the USR column type must match exactly.
      Order = row[m_nowRowIndex].Field<ushort>("ODR");
    }
    #endregion
  }
}
