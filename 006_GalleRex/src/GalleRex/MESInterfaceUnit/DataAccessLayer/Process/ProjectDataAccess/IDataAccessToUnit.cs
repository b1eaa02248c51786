using System.Data;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// Unit-side project access. As with the file interface, 1000 means success and failure details
    /// go to errorInfo.
    /// </summary>
    public interface IDataAccessToUnit
    {
        /// <summary>
        /// ユニット書込
        /// </summary>
        /// <param name="dataHelper">DataHelper格納先</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>1000：成功、1000以外：失敗</returns>
        ushort WriteToUnit(DataHelper dataHelper, ref DataSet errorInfo);

        /// <summary>
        /// ユニット読込
        /// </summary>
        /// <param name="dataHelper">DataHelper格納先</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>1000：成功、1000以外：失敗</returns>
        ushort ReadFromUnit(DataHelper dataHelper, ref DataSet errorInfo);

        /// <summary>
        /// ユニット書込データ生成
        /// </summary>
        /// <param name="dataHelper">DataHelper格納先</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>1000：成功、1000以外：失敗</returns>
        ushort CreateWriteData(DataHelper dataHelper, ref DataSet errorInfo);
    }
}
