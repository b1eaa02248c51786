/*
 * Internal contract for a column bound to a data source, naming its display and value members.
 */
namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>
    /// データソースを持つ列の必要最低限の情報を定義する
    /// </summary>
    internal interface IDataSourceColumn
    {
        object DataSource { get; set; }
        string DisplayMember { get; set; }
        string ValueMember { get; set; }
    }
}
