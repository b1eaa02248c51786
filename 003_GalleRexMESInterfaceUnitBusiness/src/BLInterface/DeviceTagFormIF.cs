using System.Collections.Generic;
using System.Data;
using System.Linq;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;


namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
	/// <summary>
	/// デバイスタグ情報画面IFクラス
	/// </summary>
	public static class DeviceTagFormIF
	{
		/// <summary>
		/// 初期化処理
		/// </summary>
		/// <param name="tagID">選択されているデバイスタグID</param>
		/// <param name="ds">DataSet(DataSet内容はテーブル仕様書参照)</param>
		/// <param name="name">デバイスタグ名</param>
		/// <param name="order">タグ順</param>
		/// <returns>true:正常</returns>
		public static bool Init(ushort tagID, out DataSet ds, string name, ushort order)
		{
			// 出力ＤＳを初期化
			ds = new DataSet();

			// 最新のDB情報取得用にデータベースの更新開始
			ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;
			// Init opens the project-data transaction and the IO edit twice: once here and again
			// before returning. Commit and Cancel each close both twice, so the counts must stay
			// matched whenever one side changes.
			projectDataManager.BeginProjectDataTransaction();
			AMDataAddressIF.StartEdit(TAUse.IO);
			var helperDevices = new DevicesHelper(projectDataManager);
			var helperDeviceTags = new DeviceTagsHelper(projectDataManager);

			// The id-0 branch must set dt, because every table built below is converted from it.
			DataTable dt = new DataTable();

			//デバイスタグを新規作成
			if (tagID == 0)
			{
				// A tagID of 0 means a new tag. AddNewData replaces tagID with the new ID, and
				// every later call in this method uses that ID.
				helperDeviceTags.AddNewData(out tagID);
				helperDeviceTags.GetDeviceTagData(tagID, out dt);
				// The new tag is read back as a single row, so element 0 is the row to stamp with
				// the caller's name and order.
				var schema = DeviceTagsColumnsData.GetLists(dt)[0];
				schema.TagName = name;
				schema.Order = order;
				// Writes the name and order into the open transaction before the output tables are
				// built. The DataSet then shows the values just entered.
				helperDeviceTags.SetDeviceTagData(dt);
			}
			else
			{
				helperDeviceTags.GetDeviceTagData(tagID, out dt);
			}

			//DeviceTags
			DataTable DeviceTags = new DataTable();
			// COMPONENTS_DEVICE_TAGS and the DEVICE_TAGS_ARRAY table are both converted from the
			// same tag row. The schema chosen by CreateDataTable decides which columns each one
			// keeps.
			TableDefinition.CreateDataTable(TableDefinition.MODE_OUT, "COMPONENTS_DEVICE_TAGS", out DeviceTags);
			BLInterfaceHelper.CommonConvert(dt, ref DeviceTags);
			// DeviceTags is reused for every output table, so each one is added as a copy. Without
			// the copy, the next CreateDataTable call would change the table already held in ds.
			ds.Tables.Add(DeviceTags.Copy());

			//DeviceTagsArray
			TableDefinition.CreateDataTable(TableDefinition.MODE_OUT, TableDefinition.TABLE_NAME_DEVICE_TAGS_ARRAY, out DeviceTags);
			BLInterfaceHelper.CommonConvert(dt, ref DeviceTags);
			ds.Tables.Add(DeviceTags.Copy());

			//Component一覧
			helperDeviceTags.GetCompornetData(tagID, out dt);
			TableDefinition.CreateDataTable(TableDefinition.MODE_OUT, TableDefinition.TABLE_NAME_COMPONENTS_DEVICE_TAGS_LIST, out DeviceTags);
			BLInterfaceHelper.CommonConvert(dt, ref DeviceTags);
			ds.Tables.Add(DeviceTags.Copy());

			//デバイス一覧
			helperDevices.GetDeviceData(out dt);
			TableDefinition.CreateDataTable(TableDefinition.MODE_OUT, TableDefinition.TABLE_NAME_DEVICE_NAME_LIST, out DeviceTags);
			BLInterfaceHelper.CommonConvert(dt, ref DeviceTags);
			ds.Tables.Add(DeviceTags.Copy());

			// This is the second begin. It pairs with the second commit or rollback in Commit and
			// Cancel.
			projectDataManager.BeginProjectDataTransaction();
			AMDataAddressIF.StartEdit(TAUse.IO);

			return true;
		}

		/// <summary>
		/// データ取得処理
		/// </summary>
		/// <param name="tagID">選択されているデバイスタグID</param>
		/// <param name="ds">DataSet(DataSet内容はテーブル仕様書参照)</param>
		/// <returns>true:正常</returns>
		public static bool GetData(ushort tagID, out DataSet ds)
		{
			// 出力ＤＳを初期化
			ds = new DataSet();

			//対象データ取得
			ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;
			// GetData reads inside whatever transaction Init opened. It neither begins nor ends
			// one.
			var helperDevices = new DevicesHelper(projectDataManager);
			var helperDeviceTags = new DeviceTagsHelper(projectDataManager);

			DataTable dt = new DataTable();

			helperDeviceTags.GetDeviceTagData(tagID, out dt);

			//デバイスタグデータ取得
			//DeviceTags
			DataTable DeviceTags = new DataTable();
			TableDefinition.CreateDataTable(TableDefinition.MODE_OUT, "COMPONENTS_DEVICE_TAGS", out DeviceTags);
			BLInterfaceHelper.CommonConvert(dt, ref DeviceTags);
			ds.Tables.Add(DeviceTags.Copy());

			//DeviceTagsArray
			TableDefinition.CreateDataTable(TableDefinition.MODE_OUT, TableDefinition.TABLE_NAME_DEVICE_TAGS_ARRAY, out DeviceTags);
			BLInterfaceHelper.CommonConvert(dt, ref DeviceTags);
			ds.Tables.Add(DeviceTags.Copy());

			//Component一覧
			helperDeviceTags.GetCompornetData(tagID, out dt);
			TableDefinition.CreateDataTable(TableDefinition.MODE_OUT, TableDefinition.TABLE_NAME_COMPONENTS_DEVICE_TAGS_LIST, out DeviceTags);
			BLInterfaceHelper.CommonConvert(dt, ref DeviceTags);
			ds.Tables.Add(DeviceTags.Copy());

			//デバイス一覧
			helperDevices.GetDeviceData(out dt);
			TableDefinition.CreateDataTable(TableDefinition.MODE_OUT, TableDefinition.TABLE_NAME_DEVICE_NAME_LIST, out DeviceTags);
			BLInterfaceHelper.CommonConvert(dt, ref DeviceTags);
			ds.Tables.Add(DeviceTags.Copy());
			return true;
		}

		/// <summary>
		/// データ設定処理
		/// </summary>
		/// <param name="tagID">選択されているデバイスタグID</param>
		/// <param name="ds">DataSet(DataSet内容はテーブル仕様書参照)</param>
		/// <returns>true:正常 false:異常</returns>
		public static bool SetData(ushort tagID, DataSet ds)
		{
			//対象データ取得
			ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;
			var helper = new DeviceTagsHelper(projectDataManager);
			var helperProj = new ProjectDataHelper(projectDataManager);
			DataTable dt = new DataTable();

			//DeviceTags設定処理
			dt = ds.Tables["COMPONENTS_DEVICE_TAGS"];
			helper.SetDeviceTagData(dt);

			//COMPONENTS_DEVICE_TAGS_LIST設定処理
			dt = ds.Tables[TableDefinition.TABLE_NAME_COMPONENTS_DEVICE_TAGS_LIST];
			// Component rows are given this tagID before they are written. The tag and component
			// IDs are later paired to find deleted references.
			helper.SetComponentID(tagID, dt);

			//コンポーネントデータ及び リファレンス情報取得
			DataTable rdt = new DataTable();
			// The stored component rows must be read before SetCompornentData overwrites them. rdt
			// is the "before" state used to detect new deletions.
			helper.GetCompornetData(tagID, out rdt);
			helper.SetCompornentData(dt);

			//コンポーネント削除時は参照情報削除
			List<CompornentsColumnsData> source = CompornentsColumnsData.GetLists(rdt);
			List<CompornentsColumnsData> dest = CompornentsColumnsData.GetLists(dt);
			// The inner join matches only components that exist on both sides. Components that are
			// new in dt never reach the delete list.
			var result = from a in dest
						 join b in source on a.ComponentId equals b.ComponentId
						 select new { dst = a, src = b };
			// Only rows whose delete flag changes from 0 to 1 in this call are picked. A component
			// that was already flagged is not cleared again.
			List<CompornentsColumnsData> deleteList = (from a in result
													   where (a.dst.DeleteFlg == 1) && (a.src.DeleteFlg == 0)
													   select a.dst).ToList<CompornentsColumnsData>();

			List<ReferenceIDInfo> delList = new List<ReferenceIDInfo>();
			foreach (var item in deleteList)
			{
				delList.Add(new CompornentsReferenceIDInfo(item.TagId, item.ComponentId));
			}

			// Clears references to the newly deleted components. If the delete list is empty,
			// nothing is passed to clear.
			helperProj.InitializeReferenceData(delList);
			return true;
		}

		/// <summary>
		/// データコミット処理
		/// </summary>
		/// <param name="tagID">選択されているデバイスタグID</param>
		/// <param name="ds">DataSet(DataSet内容はテーブル仕様書参照)</param>
		/// <returns>true:正常</returns>
		public static bool Commit(ushort tagID, DataSet ds)
		{
			//対象データ取得
			ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;
			var helper = new DeviceTagsHelper(projectDataManager); 
			var helperProj = new ProjectDataHelper(projectDataManager); 
			DataTable dt = new DataTable();

			//DeviceTags設定処理
			dt = ds.Tables["COMPONENTS_DEVICE_TAGS"];
			// Commit writes the edited rows again, so changes made after the last SetData are not
			// lost.
			helper.SetDeviceTagData(dt);

			//COMPONENTS_DEVICE_TAGS_LIST設定処理
			dt = ds.Tables[TableDefinition.TABLE_NAME_COMPONENTS_DEVICE_TAGS_LIST];
			helper.SetComponentID(tagID, dt);
			// Unlike SetData, Commit does not compare with the stored rows, so it collects no
			// reference deletions.
			helper.SetCompornentData(dt);

			//コミット処理
			bool result;
			// Commits twice to close both transactions opened in Init. Only the second, outer
			// commit compares with the stored data; the inner one always reports no change.
			projectDataManager.CommitProjectDataTransaction(out result);
			projectDataManager.CommitProjectDataTransaction(out result);

			if (result)
    		{
    			// The last-updated date is stamped only when the commit reports changed data.
    			helperProj.SetLastUpdatedDate();
    		}

			// The two FinishEdit calls match the two StartEdit calls in Init. They run whether
			// or not data changed.
			AMDataAddressIF.FinishEdit(TAUse.IO);

			AMDataAddressIF.FinishEdit(TAUse.IO);

			// A commit does not fail; its flag only tells whether data changed, so this returns true.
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
			// Rolls back twice, once for each transaction opened in Init.
			projectDataManager.RollbackProjectDataTransaction();

			projectDataManager.RollbackProjectDataTransaction();

			// Cancels the edit twice, once for each StartEdit in Init.
			AMDataAddressIF.CancelEdit(TAUse.IO);

			AMDataAddressIF.CancelEdit(TAUse.IO);

			return true;
		}

		/// <summary>
		/// デバイスタグの最終アドレスを取得
		/// </summary>
		/// <param name="tagID">タグID</param>
		/// <param name="componentID">コンポーネントID</param>
		/// <param name="memoryArrayNum">メモリ数</param>
		/// <returns>最終アドレス（取得エラーの場合はnull）</returns>
		public static List<string> GetDeviceLastAddress(ushort tagID, ushort componentID, ushort memoryArrayNum)
		{
			//対象データ取得
			ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;
			var helper = new DeviceTagsHelper(projectDataManager);
			// Returns null when the address cannot be obtained, so callers must check for null.
			return helper.GetDeviceLastAddress(tagID, componentID, memoryArrayNum);
		}

		/// <summary>
		/// 共通チェック間接部分(コンポーネントに於けるアドレスのデータタイプチェック)
		/// </summary>
		/// <param name="row">対象データ</param>
		/// <param name="dataTypeCode">データタイプコード</param>
		/// <returns>true:正常  false:異常</returns>
		public static bool IsCommponentAddressDataType(DataRow row, out ushort dataTypeCode)
		{
			//対象データ取得
			return CommonCheckIF.IsCommponentAddressDataType(row, out dataTypeCode);
		}

		/// <summary>
		/// 共通チェック間接部分(コンポーネントに於けるアドレス→トップアドレス→アドレス表示変換)
		/// </summary>
		/// <param name="row">対象データ</param>
		/// <param name="topAddress">変換後のアドレス</param>
		/// <returns>true:正常  false:異常</returns>
		public static bool IsCommponentAddressConvert(DataRow row, out string topAddress)
		{
			//対象データ取得
			return CommonCheckIF.IsCommponentAddressConvert(row, out topAddress);
		}

		/// <summary>
		/// 入力エラーチェック処理
		/// </summary>
		/// <param name="tagID">タグID</param>
		/// <param name="ds">DataSet(DataSet内容はテーブル仕様書参照)</param>
		/// <returns>true:正常  false:異常</returns>
		public static bool CheckDeviceTagAddress(ushort tagID, out DataSet ds)
		{
			//対象データ取得
			return CommonCheckIF.CheckDeviceTagAddress(tagID, out ds);
		}

		/// <summary>
		/// 共通チェック間接部分(コンポーネントのエラーチェック)
		/// </summary>
		/// <param name="tagID">タグID</param>
		/// <param name="ds">DataSet(DataSet内容はテーブル仕様書参照)</param>
		/// <returns>true:正常  false:異常</returns>
		public static bool CheckDeviceTagCompornets(ushort tagID, out DataSet ds)
		{
			//対象データ取得
			return CommonCheckIF.CheckDeviceTagCompornets(tagID, out ds);
		}

		/// <summary>
		/// 共通チェック間接部分(デバイスタグ更新に於けるエラーチェック)
		/// </summary>
		/// <param name="tagIDArray">タグIDの配列</param>
		/// <param name="ds">DataSet(DataSet内容はテーブル仕様書参照)</param>
		/// <returns>true:正常  false:異常</returns>
		public static bool CheckDeviceTagUpdate(ushort[] tagIDArray, out DataSet ds)
		{
			//対象データ取得
			return CommonCheckIF.CheckDeviceTagUpdate(tagIDArray, out ds);
		}

		/// <summary>
		/// 共通チェック間接部分(コンポーネント削除に於けるチェック)
		/// </summary>
		/// <param name="tagID">タグID</param>
		/// <param name="compornentIDArray">コンポーネントIDの配列</param>
		/// <param name="ds">DataSet(DataSet内容はテーブル仕様書参照)</param>
		/// <returns>true:正常  false:異常</returns>
		public static bool CheckDeviceTagCompornetsDelete(ushort tagID, ushort[] compornentIDArray, out DataSet ds)
		{
			//対象データ取得
			return CommonCheckIF.CheckDeviceTagCompornetsDelete(tagID, compornentIDArray, out ds);
		}

		/// <summary>
		/// 共通チェック間接部分(コンポーネント更新に於けるチェック)
		/// </summary>
		/// <param name="tagID">タグID</param>
		/// <param name="compornentIDArray">コンポーネントIDの配列</param>
		/// <param name="ds">DataSet(DataSet内容はテーブル仕様書参照)</param>
		/// <returns>true:正常  false:異常</returns>
		public static bool CheckDeviceTagCompornetsUpdate(ushort tagID, ushort[] compornentIDArray, out DataSet ds)
		{
			//対象データ取得
			return CommonCheckIF.CheckDeviceTagCompornetsUpdate(tagID, compornentIDArray, out ds);
		}

		/// <summary>
		/// 共通チェック間接部分(デバイスタグ名重複エラーチェック)
		/// </summary>
		/// <param name="ds">DataSet(DataSet内容はテーブル仕様書参照)</param>
		/// <returns>true:正常  false:異常</returns>
		public static bool CheckDeviceTagNameDuplicate(out DataSet ds)
		{
			//対象データ取得
			return CommonCheckIF.CheckDeviceTagNameDuplicate(out ds);
		}

		/// <summary>
		/// 共通チェック間接部分(同一デバイスタグ内コンポーネント名重複エラーチェック)
		/// </summary>
		/// <param name="tagID">タグID</param>
		/// <param name="ds">DataSet(DataSet内容はテーブル仕様書参照)</param>
		/// <returns>true:正常  false:異常</returns>
		public static bool CheckDeviceTagCompornentNameDuplicate(ushort tagID, out DataSet ds)
		{
			//対象データ取得
			return CommonCheckIF.CheckDeviceTagCompornentNameDuplicate(tagID, out ds);
		}

		/// <summary>
		/// 共通チェック間接部分(アレイブロック設定エラーチェック)
		/// </summary>
		/// <param name="tagID">タグID</param>
		/// <param name="ds">DataSet(DataSet内容はテーブル仕様書参照)</param>
		/// <returns>true:正常  false:異常</returns>
		public static bool CheckArrayBlock(ushort tagID, out DataSet ds)
		{
			//対象データ取得
			return CommonCheckIF.CheckArrayBlock(tagID, out ds);
		}

		/// <summary>
		/// 更新チェック処理
		/// </summary>
		/// <returns>true:OK  false:NG</returns>
		public static bool IsUpdatedTransactionData()
		{
			//対象データ取得
			return CommonCheckIF.IsUpdatedTransactionData();
		}

		/// <summary>
		/// 共通チェック間接部分(リードオンリーフラグエラーチェック)
		/// </summary>
		/// <param name="tagID">タグID</param>
		/// <param name="ds">DataSet(DataSet内容はテーブル仕様書参照)</param>
		/// <returns>true:正常  false:異常</returns>
		public static bool CheckReadOnlyFlg(ushort tagID, out DataSet ds)
		{
			//対象データ取得
			return CommonCheckIF.CheckReadOnlyFlg(tagID, out ds);
		}

		/// <summary>
		/// デバイスタグ存在チェック
		/// </summary>
		/// <param name="ds">DataSet(DataSet内容はテーブル仕様書参照)</param>
		/// <returns>true:正常  false:異常</returns>
		public static bool CheckDeviceTagsStatusInfo(out DataSet ds)
		{
			//対象データ取得
			return CommonCheckIF.CheckDeviceTagsStatusInfo(out ds);
		}

		/// <summary>
		/// デバイスタグ存在チェック
		/// </summary>
		/// <param name="tagID">タグID</param>
		/// <param name="ds">DataSet(DataSet内容はテーブル仕様書参照)</param>
		/// <returns>true:正常  false:異常</returns>
		public static bool CheckDeviceTagsStatusInfo(ushort tagID, out DataSet ds)
		{
			//対象データ取得
			return CommonCheckIF.CheckDeviceTagsStatusInfo(tagID, out ds);
		}

		/// <summary>
		/// デバイスタグの他ユーザ使用状態チェック（自身を除く）
		/// </summary>
		/// <param name="tagID">タグID（自身のタグID）</param>
		/// <param name="ds">DataSet(DataSet内容はテーブル仕様書参照)</param>
		/// <returns>true:正常  false:異常</returns>
		public static bool CheckDeviceTagsStatusInfoOnOther(ushort tagID, out DataSet ds)
		{
			//対象データ取得
			return CommonCheckIF.CheckDeviceTagsStatusInfoOnOther(tagID, out ds);
		}
	}
}
