/*
 * Connects the access-error settings screen to the project data. Init opens a project data
 * transaction and returns the server's settings as an ACCESSERROR table in a new DataSet. GetData
 * rereads them inside that open transaction, and SetData writes an edited table back without
 * ending it. Commit writes the table once more and commits, and Cancel rolls back, so one of them
 * should follow each Init. Each call takes the ProjectDataManager from BusinessManager.Instance(),
 * and the check methods only pass through to CommonCheckIF.
 */
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;


namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
	/// <summary>
	/// アクセスエラー設定画面IFクラス
	/// </summary>
	public static class AccessErrorFormIF
	{
		/// <summary>
		/// 初期化処理
		/// </summary>
		/// <param name="serverID">選択されているサーバID</param>
		/// <param name="ds">DataSet(DataSet内容はテーブル仕様書参照)</param>
		/// <returns>true:正常  false:異常</returns>
		public static bool Init(ushort serverID, out DataSet ds)
		{
			// 出力ＤＳを初期化
			ds = new DataSet();

			// 最新のDB情報取得用にデータベースの更新開始
			ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;
			// The transaction is begun here and left open; only Commit or Cancel ends it, so later
			// GetData and SetData calls work inside it.
			projectDataManager.BeginProjectDataTransaction();
	        var helper = new ServersHelper(projectDataManager);
			DataTable dt = new DataTable();
			DataTable outDt = new DataTable();

			//アクセスエラー設定データ取得
			helper.GetServerData(serverID, out dt);

			//ACCESSERROR
			TableDefinition.CreateDataTable(TableDefinition.MODE_OUT, TableDefinition.TABLE_NAME_ACCESSERROR, out outDt);
			// Maps the helper's raw rows onto the column layout that CreateDataTable built for
			// output mode.
			BLInterfaceHelper.CommonConvert(dt, ref outDt);
			// A copy is added so the returned DataSet holds its own table, separate from the local
			// outDt.
			ds.Tables.Add(outDt.Copy());

			// Returns true unconditionally; this method has no path that returns false.
			return true;
		}

		/// <summary>
		/// データ取得処理
		/// </summary>
		/// <param name="serverID">選択されているサーバID</param>
		/// <param name="ds">DataSet(DataSet内容はテーブル仕様書参照)</param>
		/// <returns>true:正常</returns>
		public static bool GetData(ushort serverID, out DataSet ds)
		{
			// 出力ＤＳを初期化
			ds = new DataSet();

			//対象データ取得
			ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;
			// Unlike Init, no transaction is begun here, so the read runs in whatever transaction
			// Init left open.
			var helper = new ServersHelper(projectDataManager); 
			DataTable dt = new DataTable();
			DataTable outDt = new DataTable();

			//アクセスエラー設定データ取得
			helper.GetServerData(serverID, out dt);

			//ACCESSERROR
			TableDefinition.CreateDataTable(TableDefinition.MODE_OUT, TableDefinition.TABLE_NAME_ACCESSERROR, out outDt);
			BLInterfaceHelper.CommonConvert(dt, ref outDt);
			ds.Tables.Add(outDt.Copy());
			return true;
		}

		/// <summary>
		/// データ設定処理
		/// </summary>
		/// <param name="serverID">選択されているサーバID</param>
		/// <param name="ds">DataSet(DataSet内容はテーブル仕様書参照)</param>
		/// <returns>true:正常 false:異常</returns>
		public static bool SetData(ushort serverID, DataSet ds)
		{
			//対象データ取得
			ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;
			var helper = new ServersHelper(projectDataManager); 
			DataTable dt = new DataTable();

			//アクセスエラー設定処理
			dt = ds.Tables[TableDefinition.TABLE_NAME_ACCESSERROR];
			// If ds has no table with this name, the DataTableCollection indexer yields null and
			// that null is passed on to SetServerData.
			helper.SetServerData(dt);
			return true;
		}

		/// <summary>
		/// データコミット処理
		/// </summary>
		/// <param name="serverID">選択されているサーバID</param>
		/// <param name="ds">DataSet(DataSet内容はテーブル仕様書参照)</param>
		/// <returns>true:正常</returns>
		public static bool Commit(ushort serverID, DataSet ds)
		{
			//対象データ取得
			ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;
			var helper = new ServersHelper(projectDataManager); 
			var helperProj = new ProjectDataHelper(projectDataManager); 
			DataTable dt = new DataTable();

			//アクセスエラー設定処理
			dt = ds.Tables[TableDefinition.TABLE_NAME_ACCESSERROR];
			// The table is written again before committing, so a Commit without a preceding
			// SetData still stores the edits in ds.
			helper.SetServerData(dt);

			//コミット処理
			bool result;
			projectDataManager.CommitProjectDataTransaction(out result);
			// The last-updated date is stamped only when the commit sets result to true; the
			// method returns true either way.
			if (result)
    		{
    			helperProj.SetLastUpdatedDate();
    		}
			return true;
		}

		/// <summary>
		/// キャンセル処理
		/// </summary>
		/// <returns>true:正常  false:異常</returns>
		public static bool Cancel()
		{
			//対象データ取得
			ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;
			// Discards everything written since Init began the transaction; serverID plays no part
			// because the rollback acts on the manager's transaction.
			projectDataManager.RollbackProjectDataTransaction();

			return true;
		}

		/// <summary>
		/// 入力エラーチェック処理
		/// </summary>
		/// <param name="serverID">選択されているサーバID</param>
		/// <param name="ds">DataSet(DataSet内容はテーブル仕様書参照)</param>
		/// <returns>true:正常  false:異常</returns>
		public static bool CheckAccessError(ushort serverID, out DataSet ds)
		{
			//対象データ取得
			return CommonCheckIF.CheckAccessError(serverID, out ds);
		}

		/// <summary>
		/// サーバ情報存在チェック
		/// </summary>
		/// <param name="ds">DataSet(DataSet内容はテーブル仕様書参照)</param>
		/// <returns>true:正常  false:異常</returns>
		public static bool CheckServersStatusInfoOnOther(out DataSet ds)
		{
			//対象データ取得
			return CommonCheckIF.CheckServersStatusInfoOnOther(out ds);
		}

		/// <summary>
		/// プロジェクトファイル更新チェック処理
		/// </summary>
		/// <returns>true:OK  false:NG</returns>
		public static bool IsUpdatedTransactionData()
		{
			//対象データ取得
			return CommonCheckIF.IsUpdatedTransactionData();
		}
	}
}
