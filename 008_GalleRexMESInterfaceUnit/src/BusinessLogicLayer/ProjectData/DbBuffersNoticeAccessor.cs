/*
 * Two accessors for project database tables, both built on ProjectDataAccessor and using its
 * SelectData, SelectMax and SelectCount helpers. DbBuffersNoticeAccessor reads DB send notice
 * settings, filtered by DB buffer ID and sorted by buffer ID, then notice code.
 * AccessTablesAccessor reads table records by table ID in ODR order. It also reports the largest
 * TBL_ID, counts rows whose DLT_FG is 0, and treats DLT_FG 1 as logically deleted. In both, an ID
 * of 0 means no key was given.
 */
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
#region クラス定義
  /// <summary>
  /// DB送信通知設定テーブルのデータテーブルアクセッサクラスです。
  /// </summary>
  internal class DbBuffersNoticeAccessor : ProjectDataAccessor
  {
    #region デフォルトコンストラクタ
    /// <summary>
    /// デフォルトコンストラクタです。
    /// </summary>
    public DbBuffersNoticeAccessor(ProjectDatabase projectDatabase, string tableName)
      : base(projectDatabase, tableName)
    {
    }
    #endregion

    #region データ取得メソッド
    /// <summary>
    /// 指定したキーのデータレコードを取得します。
    /// </summary>
    /// <param name="dbBufferID">DBバッファID（省略可）</param>
    /// <returns>取得したデータテーブルを返します。</returns>
    public DataTable GetDataByKey(ushort dbBufferID = 0)
    {
      // ID 0 gives a null filter, so SelectData gets no filter condition; ID 5 gives
      // "DB_BUF_ID=5".
      string filterString = this.CreateFilterString(dbBufferID);
      return this.SelectData(filterString, null);
    }
    #endregion

    #region プロテクトメソッド
    /// <summary>
    /// ソート順文字列を作成します。
    /// </summary>
    /// <returns>ソート順文字列を返します。</returns>
    protected override string GetOrderString()
    {
      // Produces "DB_BUF_ID, DB_BUF_NTC_CD", so rows are ordered by buffer ID first and by notice
      // code within each buffer.
      string result = string.Format("{0}, {1}", "DB_BUF_ID", "DB_BUF_NTC_CD");
      return result;
    }
    #endregion

    #region プライベートメソッド
    /// <summary>
    /// フィルター文字列を作成します。
    /// </summary>
    /// <param name="dbBufferID">DBバッファID（省略可）</param>
    /// <returns>フィルター文字列を返します。</returns>
    private string CreateFilterString(ushort dbBufferID = 0)
    {
      string filterString = null;

      // データが指定された場合はフィルターデータを作成
      if (0 != dbBufferID)
      {
        filterString = string.Format("DB_BUF_ID={0}", dbBufferID);
      }
      return filterString;
    }
    #endregion
  }
  #endregion
  /// <summary>
  /// 64以上のローが作られないよう、ガードするためファイルを追加
  /// </summary>
  internal class AccessTablesAccessor : ProjectDataAccessor
  {
    public const int MAX_DATA_NUM = 64;

    /// <summary>
    /// デフォルトコンストラクタです。
    /// </summary>
    public AccessTablesAccessor(ProjectDatabase projectDatabase, string tableName)
      : base(projectDatabase, tableName)
    {
    }

    /// <summary>
    /// 指定したキーのデータレコードを取得します。
    /// </summary>
    /// <param name="tableID">テーブルID（省略可）</param>
    /// <returns>取得したデータテーブルを返します。</returns>
    public DataTable GetDataByKey(ushort tableID = 0)
    {
      DataTable data;
      // Here tableID is 0, and CreateFilterString only builds a condition for nonzero IDs, so this
      // branch passes a null filter; nonzero IDs go to the key-array overload instead.
      if (0 == tableID)
      {
        // キー未指定なので 抽出条件を作成して条件を指定して検索
        string filterString = this.CreateFilterString(tableID);
        data = this.SelectData(filterString, null);
      }
      else
      {
        // キー指定なので 配列にキーを指定して絞込み
        data = this.SelectData(new ushort[] { tableID });
      }
      return data;
    }

    /// <summary>
    /// テーブルIDの最大値を取得します。
    /// </summary>
    public void GetMaxTableID(ref ushort tableID)
    {
      // Overwrites the caller's value first, so it never keeps an earlier ID.
      tableID = 0;
      string select = string.Empty;
      object returnData;
      // An empty condition string is passed, and the maximum of the TBL_ID column comes back boxed
      // in returnData.
      this.SelectMax(select, "TBL_ID", out returnData);
      // A null result falls back to 0; a non-null result must be a boxed ushort for this unboxing
      // cast to succeed.
      tableID = (ushort?)returnData ?? 0;
    }

    public void GetDataNum(out int dataNum)
    {
      // Counts only rows that are not logically deleted, matching the DLT_FG value 1 that
      // IsLogicalDeleteData treats as deleted.
      string FilterString = "DLT_FG = 0"; // 0 = 未削除, 1 = 削除済(論理削除)
      this.SelectCount(FilterString, out dataNum);
    }
    
    /// <summary>
    /// 論理削除データの判定を行います。（データレコードパラメータ）
    /// </summary>
    /// <param name="row">判定を行うデータレコード</param>
    /// <returns>論理削除データの場合はtrueを返します。</returns>
    protected override bool IsLogicalDeleteData(DataRow row)
    {
      // 削除フラグ列の存在と値を確認する
      return row.Table.Columns.Contains("DLT_FG") &&
                (1 == row.Field<ushort>("DLT_FG"));
    }

    /// <summary>
    /// ソート順文字列を作成します。
    /// </summary>
    /// <returns>ソート順文字列を返します。</returns>
    protected override string GetOrderString()
    {
      // Orders rows by the ODR column alone.
      string result = string.Format("{0}", "ODR");
      return result;
    }

    /// <summary>
    /// フィルター文字列を作成します。
    /// </summary>
    /// <param name="tableID">テーブルID（省略可）</param>
    /// <returns>フィルター文字列を返します。</returns>
    private string CreateFilterString(ushort tableID = 0)
    {
      string filterString = null;

      // データが指定された場合はフィルターデータを作成
      if (0 != tableID)
      {
        // For example, tableID 3 yields "TBL_ID=3", while 0 leaves the filter null.
        filterString = string.Format("TBL_ID={0}", tableID);
      }
      return filterString;
    }
  }
}
