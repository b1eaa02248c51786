namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// データアクセス層を操作するクラスです。
    /// </summary>
    public class DataAccessor
    {
    }
}
