using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
  /// <summary>
  /// JobsNoticeテーブルアクセッサークラス
  /// </summary>
  internal class JobsNoticeDataAccessor : ProjectDataAccessor
  {
    #region コンストラクタ

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="projectDatabase">プロジェクトデータベースオブジェクト</param>
    /// <param name="tableName">アクセスするテーブル名</param>
    public JobsNoticeDataAccessor( ProjectDatabase projectDatabase, string tableName ) : base( projectDatabase, tableName )
    {
    }

    #endregion

    /// <summary>
    /// データ検索
    /// </summary>
    /// <param name="jobID">ジョブID。0以外をセットすると検索条件になります。</param>
    /// <param name="noticeCode">通知コード。0以外をセットすると検索条件になります。</param>
    /// <param name="noticeID">通知ID。0以外をセットするとキーで検索されます。</param>
    /// <returns>検索条件を満たすDataTable</returns>
    public DataTable GetDataByKey( ushort jobID = 0, ushort noticeCode = 0, ushort noticeID = 0 )
    {
      DataTable dt;

      // A zero notice ID means a filtered search; otherwise the three values are passed as a key
      // array in the order job ID, notice code, notice ID.
      if( noticeID == 0 )
      {
        // 番号条件作成
        string filter = this.CreateFilterString( jobID, noticeCode, noticeID );

        // データ取得
        dt = this.SelectData( filter, null );
      }
      else
      {
        dt = this.SelectData( new ushort[] { jobID, noticeCode, noticeID } );
      }

      return dt;
    }

    /// <summary>
    /// 取得データの順序格納文字列取得
    /// </summary>
    /// <returns>ジョブID、通知コード、通知IDの順</returns>
    protected override string GetOrderString()
    {
      // Rows are sorted by job ID, then notice code, then notice ID. These are the same key
      // columns used for lookup.
      string orderStr = string.Format( "{0}, {1}, {2}", "JB_ID", "JB_NTC_CD", "NTC_ID" );

      return orderStr;
    }

    /// <summary>
    /// テーブルから検索データを抽出する条件文字列の作成
    /// </summary>
    /// <param name="jobID">ジョブID。0以外をセットすると検索条件になります。</param>
    /// <param name="noticeCode">通知コード。0以外をセットすると検索条件になります。</param>
    /// <param name="noticeID">通知ID。0以外をセットすると検索条件になります。</param>
    /// <returns>抽出条件文字列</returns>
    private string CreateFilterString( ushort jobID = 0, ushort noticeCode = 0, ushort noticeID = 0 )
    {
      // Stays null when every argument is 0, so no filter string is built.
      string filter = null;

      // Each later condition replaces the filter rather than appending to it, so the last non-zero
      // argument decides its shape.
      if( jobID != 0 )
      {
        filter = string.Format( "JB_ID={0}", jobID );
      }

      // JB_ID is included here only when jobID is not 0. For example, jobID 0 and noticeCode 5
      // give "JB_NTC_CD=5".
      if( noticeCode != 0 )
      {
        filter = jobID != 0 ? string.Format( "JB_ID={0} and JB_NTC_CD={1}", jobID, noticeCode ) : string.Format( "JB_NTC_CD={0}", noticeCode );
      }

      if( noticeID != 0 )
      {
        filter = string.Format( "JB_ID={0} and JB_NTC_CD={1} and NTC_ID={2}", jobID, noticeID );
      }

      return filter;
    }
  }
}
