/*
 * Reads rows from this accessor's table, either all rows or only those with one DB buffer ID, by
 * building a filter string and passing it to the inherited SelectData. The GetOrderString override
 * gives the sort columns.
 */
using System.Data;
using GalleRex.MESInterfaceUnit.CommonLayer;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
  /// <summary>
  /// DbBufferRequiestテーブルアクセッサークラス
  /// </summary>
  internal class DbBuffersRequiestAccessor : ProjectDataAccessor
  {
    #region コンストラクタ

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="projectDatabase">プロジェクトデータベースオブジェクト</param>
    /// <param name="tableName">アクセスするテーブル名</param>
    public DbBuffersRequiestAccessor( ProjectDatabase projectDatabase, string tableName ) : base( projectDatabase, tableName )
    {
    }

    #endregion

    #region 機能-要素取得メソッド

    /// <summary>
    /// データ検索
    /// </summary>
    /// <param name="dbBufferID">DBバッファID。0以外をセットすると検索条件になります。</param>
    /// <returns>検索条件を満たすDataTable</returns>
    public DataTable GetDataByKey( ushort dbBufferID = 0 )
    {
      // 番号条件作成
      string filter = this.CreateFilterString( dbBufferID );

      // データ取得
      return this.SelectData( filter, null );
    }

    /// <summary>
    /// 取得データの順序格納文字列取得
    /// </summary>
    /// <returns>DBバッファIDと要求コードの順</returns>
    protected override string GetOrderString()
    {
      // Gives "DB_BUF_ID, REQ_CD", so rows sort by buffer ID first and then by request code within
      // each ID.
      string orderStr = string.Format( "{0}, {1}", "DB_BUF_ID", "REQ_CD" );

      return orderStr;
    }

    /// <summary>
    /// テーブルから検索データを抽出する条件文字列の作成
    /// </summary>
    /// <param name="dbBufferID">DBバッファID。0以外をセットすると検索条件になります。</param>
    /// <returns>抽出条件文字列</returns>
    private string CreateFilterString( ushort dbBufferID = 0 )
    {
      string filter = null;

      // An ID of 0 leaves the filter null, and GetDataByKey passes that on unchanged, so 0 means
      // no ID condition rather than a search for ID 0.
      if( dbBufferID != 0 )
      {
        // For example, ID 12 gives "DB_BUF_ID=12".
        filter = string.Format( "DB_BUF_ID={0}", dbBufferID );
      }

      return filter;
    }

    #endregion
  }
}
