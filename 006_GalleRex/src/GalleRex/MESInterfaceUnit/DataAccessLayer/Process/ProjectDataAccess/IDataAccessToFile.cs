using System.Data;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// File-side project access. Every method returns 1000 on success and any other value on
    /// failure, with details written into errorInfo.
    /// </summary>
    public interface IDataAccessToFile
    {
        /// <summary>
        /// プロジェクトファイルの存否判定
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <param name="dirPath">フォルダパス</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>1000：成功、1000以外：失敗</returns>
        ushort CheckFileExist(string fileName, string dirPath, ref DataSet errorInfo);

        /// <summary>
        /// プロジェクトフォルダの空き判定
        /// </summary>
        /// <param name="dirPath">プロジェクトフォルダパス</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>1000：成功、1000以外：失敗</returns>
        ushort CheckDirEmpty(string dirPath, ref DataSet errorInfo);
        
        /// <summary>
        /// プロジェクトファイルの書込
        /// </summary>
        /// <param name="dataHelper">DataHelper格納先</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>1000：成功、1000以外：失敗</returns>
        ushort WriteToFile(DataHelper dataHelper, ref DataSet errorInfo);

        /// <summary>
        /// プロジェクトファイルの読込
        /// </summary>
        /// <param name="dataHelper">DataHelper格納先</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>1000：成功、1000以外：失敗</returns>
        ushort ReadFromFile(DataHelper dataHelper, ref DataSet errorInfo);

        /// <summary>
        /// プロジェクトファイル書込データ生成
        /// </summary>
        /// <param name="dataHelper">DataHelper格納先</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>1000：成功、1000以外：失敗</returns>
        ushort CreateWriteData(DataHelper dataHelper, ref DataSet errorInfo);
    }
}
