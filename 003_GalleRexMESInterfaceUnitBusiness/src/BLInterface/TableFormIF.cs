/*
 * Backs an Access table settings form by moving one Access table record, its fields and a server
 * list between project data and a DataSet with tables "ACS_TBL", "FLD" and "SERVER_NAME_LIST".
 * Init opens the project-data transaction and edit twice, adds a record when the ID is 0, and
 * fills all three tables; GetData refills them without touching the transaction. SetData writes
 * the record and its fields and resets references for fields newly marked deleted. Commit writes
 * again and commits twice, while Cancel rolls back twice. The remaining methods forward to
 * CommonCheckIF.
 */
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
    /// TableFormIF	P57 TABLEフォームIF
    /// </summary>
    static public class TableFormIF
    {
        #region 公開メソッド

        /// <summary>
        /// TABLEフォーム画面で使用する、Accessテーブル設定の初期情報を取得します。
        /// 新規登録時に使用する場合は、Accessテーブル設定にレコードを登録も行います。
        /// </summary>
        /// <param name="tableID">Accessテーブル設定ID</param>
        /// <param name="ds">データセット</param>
        /// <param name="name">Accessテーブル名</param>
        /// <param name="order">表示順序</param>
        /// <param name="tableTypeCode">Accessテーブルのタイプ</param>
        /// <returns>処理結果</returns>
        static public bool Init(ushort tableID, out DataSet ds, string name, ushort order, ushort tableTypeCode)
        {
            // ds starts empty and gains three tables in a fixed order: ACS_TBL, FLD and then
            // SERVER_NAME_LIST.
            ds = new DataSet();

            //プロジェクトデータ 画面操作対象データベースに対して、編集開始を設定
            var projMgr = BusinessManager.Instance().ProjectDataManager;
            // This is the first of two transaction and edit openings; Commit and Cancel each close
            // twice to match.
            projMgr.BeginProjectDataTransaction();
            AMDataAddressIF.StartEdit(TAUse.Applied);

            //各テーブル操作ヘルパを取得
            var tableHelper = new AccessTablesHelper(projMgr);
            // The Servers helper is used only to fill the SERVER_NAME_LIST table offered by the
            // form.
            var helper = new ServersHelper(projMgr);

            //内部テーブルの取得
            var table = new DataTable();
            var dsTable = new DataTable();

            var keyId = tableID;

            // ID 0 means a new Access table. AddNewData replaces keyId with the new record's ID,
            // and that ID is then used to read both the record and its fields below. For an
            // existing ID such as 4, only the record is read.
            if (keyId == 0)//新規登録の場合
            {
                tableHelper.AddNewData(out keyId);//Accessテーブル設定にレコードを登録
                tableHelper.GetAccessTableData(keyId, out table);//項目情報を取得

                // Index 0 requires the table read for the new ID to hold at least one row; the
                // caller's name, order and type code go into that entry.
                var columns = AccessTablesColumnsData.GetLists(table)[0];
                columns.TableName = name;
                columns.Order = order;
                columns.TableTypeCode = tableTypeCode;

                // Writes the filled-in record back before the form tables are built from it.
                tableHelper.SetAccessTableData(table);
            }
            else
            {
                //更新対象の項目情報を取得
                tableHelper.GetAccessTableData(keyId, out table);//項目情報を取得
            }

            //TABLEフォームで使用するテーブル名 [ACS_TBL]にDataTableを作成
            TableDefinition.CreateDataTable(
                (ushort)SetupNavigationTableTypecode.TransferManager,
                "ACS_TBL", out dsTable);
            // Each of the three form tables is built the same way: create an empty table of the
            // named layout, convert the internal rows into it, then add a copy to ds.
            BLInterfaceHelper.CommonConvert(table, ref dsTable);
            //Dataset にコピーを追加
            ds.Tables.Add(dsTable.Copy());

            //内部テーブルの取得
            tableHelper.GetFieldData(keyId, out table);

            //TABLEフォームで使用するテーブル名 [FLD]にDataTableを作成
            TableDefinition.CreateDataTable(
                (ushort)SetupNavigationTableTypecode.TransferManager,
                "FLD", out dsTable);
            // The fields were read with keyId, so for a new table they belong to the record just
            // added.
            BLInterfaceHelper.CommonConvert(table, ref dsTable);

            // Copy gives ds its own table, because dsTable is reassigned by the next
            // CreateDataTable call.
            ds.Tables.Add(dsTable.Copy());


            //内部テーブルの取得
            helper.GetServerData(out table);

            //TABLEフォームで使用するテーブル名 [SERVER_NAME_LIST]にDataTableを作成
            TableDefinition.CreateDataTable(
                (ushort)SetupNavigationTableTypecode.TransferManager,
                "SERVER_NAME_LIST", out dsTable);
            // Unlike the other two tables, the server list is read with no ID.
            BLInterfaceHelper.CommonConvert(table, ref dsTable);

            // SERVER_NAME_LIST is the third and last table added to ds.
            ds.Tables.Add(dsTable.Copy());

            //プロジェクトデータ 画面操作対象DBに対して、編集開始を設定
            projMgr.BeginProjectDataTransaction();
            // This is the second opening and pairs with the second commit or rollback in Commit
            // and Cancel.
            AMDataAddressIF.StartEdit(TAUse.Applied);

            // There is no false path, so a failure is not reported through the return value.
            return true;
        }

        /// <summary>
        /// 指定されたIDより、タイトルの情報を取得します。
        /// </summary>
        /// <param name="tableID">タイトルID</param>
        /// <param name="ds">データセット</param>
        /// <returns>処理結果</returns>
        static public bool GetData(ushort tableID, out DataSet ds)
        {
            // ds is filled with the same three tables, in the same order and with the same layouts
            // as in Init.
            ds = new DataSet();

            //プロジェクトデータマネージャ取得
            var projMgr = BusinessManager.Instance().ProjectDataManager;
            //各テーブル操作ヘルパを取得
            var tableHelper = new AccessTablesHelper(projMgr);
            // Repeats Init's reading steps for an existing ID but opens no transaction or edit, so
            // it leaves the open and close counts that Commit and Cancel rely on unchanged.
            var helper = new ServersHelper(projMgr);


            //内部テーブルの取得
            var table = new DataTable();
            var dsTable = new DataTable();
            // Unlike Init, there is no ID 0 branch here, so no record is ever created.
            tableHelper.GetAccessTableData(tableID, out table);//項目情報を取得

            //TABLEフォームで使用するテーブル名 [ACS_TBL]にDataTableを作成
            TableDefinition.CreateDataTable(
                (ushort)SetupNavigationTableTypecode.TransferManager,
                "ACS_TBL", out dsTable);
            BLInterfaceHelper.CommonConvert(table, ref dsTable);
            //Dataset にコピーを追加
            ds.Tables.Add(dsTable.Copy());

            //内部テーブルの取得
            tableHelper.GetFieldData(tableID, out table);

            //TABLEフォームで使用するテーブル名 [FLD]にDataTableを作成
            TableDefinition.CreateDataTable(
                (ushort)SetupNavigationTableTypecode.TransferManager,
                "FLD", out dsTable);
            // Uses the same FLD layout as Init, with the fields read directly by tableID.
            BLInterfaceHelper.CommonConvert(table, ref dsTable);

            //Dataset にコピーを追加
            ds.Tables.Add(dsTable.Copy());

            //内部テーブルの取得
            helper.GetServerData(out table);

            //TABLEフォームで使用するテーブル名 [SERVER_NAME_LIST]にDataTableを作成
            TableDefinition.CreateDataTable(
                (ushort)SetupNavigationTableTypecode.TransferManager,
                "SERVER_NAME_LIST", out dsTable);
            BLInterfaceHelper.CommonConvert(table, ref dsTable);

            //Dataset にコピーを追加
            ds.Tables.Add(dsTable.Copy());

            // Returns true on every path that finishes.
            return true;
        }

        /// <summary>
        /// 指定されたTABLEテーブルに画面情報のデータを格納し、
        /// TABLEテーブルに加工を加えた後に、画面用テーブルへ設定します。
        /// </summary>
        /// <param name="tableID">Accessテーブル設定ID</param>
        /// <param name="ds">データセット</param>
        /// <returns>処理結果</returns>
        static public bool SetData(ushort tableID, DataSet ds)
        {
            //プロジェクトデータマネージャ取得
            var projMgr = BusinessManager.Instance().ProjectDataManager;

            //プロジェクトデータヘルパ取得
            var tableHelper = new AccessTablesHelper(projMgr);
            // ProjectDataHelper is used here only to reset references for newly deleted fields.
            var helper = new ProjectDataHelper(projMgr);

            //内部テーブルの取得
            var dsTable = new DataTable();
            // table will receive the stored field rows, which are compared with the form's rows
            // further down.
            var table = new DataTable();

            //TABLEフォームで受け取ったテーブル名 [ACS_TBL]のDataTableを作成し格納
            dsTable = ds.Tables["ACS_TBL"];
            // ACS_TBL is written as it was passed in; if that table is missing, the indexer
            // returns null and null is passed on.
            tableHelper.SetAccessTableData(dsTable);

            //TABLEフォームで受け取ったテーブル名 [FLD]のDataTableを作成し格納
            //AccessフィールドIDを設定する
            dsTable = ds.Tables["FLD"];
            // Field IDs are set on the FLD rows first, because the join below matches stored rows
            // and form rows by FieldId.
            tableHelper.SetFieldID(tableID, dsTable);

            //再設定前の編集中の値を取得
            tableHelper.GetFieldData(tableID, out table);
            //更新対象の項目を設定
            tableHelper.SetFieldData(dsTable);

            //更新前の"削除対象：0"→　更新後の"削除対象:1"となるFieldIDを抽出
            var keyList = FieldsColumnsData.GetLists(table);
            // table holds the field rows as they were stored before SetFieldData ran, and dsTable
            // holds the form's rows. Reading the stored rows after SetFieldData would compare the
            // new values with themselves.
            var updateList = FieldsColumnsData.GetLists(dsTable);

            // The inner join on FieldId keeps only fields present both before and after, then
            // picks those whose DeleteFlg went from 0 to 1. For example, field 7 stored with 0 and
            // sent with 1 is picked, field 8 already at 1 stays out, and a field with no stored
            // row has no match and is skipped.
            var query = from dst in updateList join src in keyList on dst.FieldId equals src.FieldId select new { dst, src }
                    into selected
                    where selected.dst.DeleteFlg == 1 && selected.src.DeleteFlg == 0
                    select selected.dst;

            // The list stays empty when no field was newly marked deleted, and it is still passed
            // on.
            var list = new List<ReferenceIDInfo>();

            // Each selected row is the form's version of the field, so its IDs reflect the values
            // just written.
            foreach (var column in query)
            {
                // Each entry carries the table ID and field ID taken from that row.
                list.Add(new FieldsReferenceIDInfo(column.TableId, column.FieldId));
            }

            // Hands all collected IDs to InitializeReferenceData in a single call.
            helper.InitializeReferenceData(list);

            // Returns true whether or not any references were reset.
            return true;
        }

        /// <summary>
        /// 指定されたTABLE情報をコミットし、プロジェクトデータマネージャーの 状態を編集中から正常にします。
        /// </summary>
        /// <param name="tableID">Accessテーブル設定ID</param>
        /// <param name="ds">データセット</param>
        /// <returns>処理結果</returns>
        static public bool Commit(ushort tableID, DataSet ds)
        {
            //プロジェクトデータマネージャ取得
            var projMgr = BusinessManager.Instance().ProjectDataManager;

            //内部テーブルの取得
            var tableHelper = new AccessTablesHelper(projMgr);
            // Commit makes no InitializeReferenceData call, so references for newly deleted fields
            // are reset only in SetData.
            var helper = new ProjectDataHelper(projMgr);

            //TABLEフォームで受け取ったテーブル名 [ACS_TBL]のDataTableを作成し格納
            var table = new DataTable();
            // A missing ACS_TBL comes back from the indexer as null and is passed on unchanged.
            table = ds.Tables["ACS_TBL"];
            // The form's tables are written once more before committing, so edits made after the
            // last SetData are included.
            tableHelper.SetAccessTableData(table);

            //TABLEフォームで受け取ったテーブル名 [FLD]のDataTableを作成し格納
            //AccessフィールドIDを設定する
            table = ds.Tables["FLD"];
            // IDs are set on the FLD rows before they are written, in the same order SetData uses.
            tableHelper.SetFieldID(tableID, table);

            // Writes the field rows without the delete-flag comparison that SetData performs.
            tableHelper.SetFieldData(table);

            // ret is filled by each commit call in turn.
            bool ret;
            // The two commits match the two openings in Init.
            projMgr.CommitProjectDataTransaction(out ret);
            // ret holds only this second commit's result, because out replaces the value from the
            // first call.
            projMgr.CommitProjectDataTransaction(out ret);
            // Only the second commit's outcome decides whether the date is stamped.
            if (ret)
            {
                // The date is stamped before FinishEdit here, whereas ServerFormIF.Commit ends the
                // edit first and then stamps the date.
                helper.SetLastUpdatedDate();
            }

            //プロジェクトデータ ユーザ管理情報に対して、編集終了を設定
            AMDataAddressIF.FinishEdit(TAUse.Applied);
            // This second FinishEdit pairs with Init's second StartEdit and runs regardless of
            // ret.
            AMDataAddressIF.FinishEdit(TAUse.Applied);

            // Returns true even when ret is false.
            return true;
        }

        /// <summary>
        /// 現在操作中のデータベースの編集中の内容をキャンセルし、プロジェクトデータマネージャーの 
        /// 状態を編集中から正常にします。
        /// </summary>
        /// <returns>処理結果</returns>
        static public bool Cancel()
        {
            //プロジェクトデータマネージャ取得
            var projMgr = BusinessManager.Instance().ProjectDataManager;
            // This is the first of two rollbacks that match Init's two Begin calls.
            projMgr.RollbackProjectDataTransaction();
            // The second rollback closes the remaining opening made by Init.
            projMgr.RollbackProjectDataTransaction();

            //プロジェクトデータ ユーザ管理情報に対して、編集キャンセルを設定
            AMDataAddressIF.CancelEdit(TAUse.Applied);
            // The two CancelEdit calls match the two StartEdit calls made in Init.
            AMDataAddressIF.CancelEdit(TAUse.Applied);

            // Returns true on every path that finishes.
            return true;
        }

        /// <summary>
        /// Accessテーブル名の重複をチェックします。
        /// </summary>
        /// <param name="ds">データセット</param>
        /// <returns>処理結果</returns>
        static public bool CheckAccessTableNameDuplicate(out DataSet ds)
        {
            //共通チェックIFの処理を呼び出す
            return CommonCheckIF.CheckAccessTableNameDuplicate(out ds);
        }

        /// <summary>
        /// ACCESS独自のフィールド名の重複をチェックします。
        /// </summary>
        /// <param name="tableID">Accessテーブル設定ID</param>
        /// <param name="ds">データセット</param>
        /// <returns>処理結果</returns>
        static public bool CheckAccessFieldNameDuplicate(ushort tableID, out DataSet ds)
        {
            //共通チェックIFの処理を呼び出す
            return CommonCheckIF.CheckAccessFieldNameDuplicate(tableID, out ds);
        }

        /// <summary>
        /// MELSEC（DB）のフィールド名の重複をチェックします。
        /// </summary>
        /// <param name="tableID">Accessテーブル設定ID</param>
        /// <param name="ds">データセット</param>
        /// <returns>処理結果</returns>
        static public bool CheckDbFieldNameDuplicate(ushort tableID, out DataSet ds)
        {
            //共通チェックIFの処理を呼び出す
            return CommonCheckIF.CheckDbFieldNameDuplicate(tableID, out ds);
        }

        /// <summary>
        /// フィールドに対するサーバ紐付け情報をチェックします。
        /// </summary>
        /// <param name="tableID">Accessテーブル設定ID</param>
        /// <param name="ds">データセット</param>
        /// <returns>処理結果</returns>
        static public bool CheckField(ushort tableID, out DataSet ds)
        {
            //共通チェックIFの処理を呼び出す
            return CommonCheckIF.CheckField(tableID, out ds);
        }

        /// <summary>
        /// 依存関係をチェックし、TABLEの設定内容が更新可能かを判定します。
        /// </summary>
        /// <param name="tableIDArray">AccessTableIDの配列</param>
        /// <param name="ds">データセット</param>
        /// <returns>処理結果</returns>
        static public bool CheckTableUpdate(ushort[] tableIDArray, out DataSet ds)
        {
            //共通チェックIFの処理を呼び出す
            return CommonCheckIF.CheckTableUpdate(tableIDArray, out ds);
        }

        /// <summary>
        /// 依存関係をチェックし、ACCESSフィールドの設定内容が削除可能かを判定します。
        /// </summary>
        /// <param name="tableID">Accessテーブル設定ID</param>
        /// <param name="fieldIDArray">AccessフィールドIDの配列</param>
        /// <param name="ds">データセット</param>
        /// <returns>処理結果</returns>
        static public bool CheckFieldDelete(ushort tableID, ushort[] fieldIDArray, out DataSet ds)
        {
            //共通チェックIFの処理を呼び出す
            return CommonCheckIF.CheckFieldDelete(tableID, fieldIDArray, out ds);
        }

        /// <summary>
        /// 依存関係をチェックし、Accessフィールドの設定内容の更新可能かを判定します。
        /// </summary>
        /// <param name="tableID">Accessテーブル設定ID</param>
        /// <param name="fieldIDArray">AccessフィールドIDの配列</param>
        /// <param name="ds">データセット</param>
        /// <returns>処理結果</returns>
        static public bool CheckFieldUpdate(ushort tableID, ushort[] fieldIDArray, out DataSet ds)
        {
            //共通チェックIFの処理を呼び出す
            return CommonCheckIF.CheckFieldUpdate(tableID, fieldIDArray, out ds);
        }

        /// <summary>
        /// 更新（保存未実施）が存在するかを判定します。
        /// 更新（保存未実施）が存在する場合に、trueを返す。
        /// </summary>
        /// <returns>処理結果</returns>
        static public bool IsUpdatedTransactionData()
        {
            //共通チェックIFの処理を呼び出す
            return CommonCheckIF.IsUpdatedTransactionData();
        }

        /// <summary>
        /// アクセステーブルとフィールドに存在するすべてのサーバ名が有効かどうかをチェックします。
        /// </summary>
        /// <param name="tableID">AccessTableID</param>
        /// <param name="ds">出力情報</param>
        /// <returns>処理結果</returns>
        static public bool CheckValidServer(ushort tableID, out DataSet ds)
        {
            //共通チェックIFの処理を呼び出す
            return CommonCheckIF.CheckValidServer(tableID, out ds);
        }

        /// <summary>
        /// ・ローカルの他のユーザーによって編集中かをチェックします。
        /// ・ローカルの他のユーザーによって編集中＝trueの場合は、
        /// さらにサーバが他のユーザーによって編集中かをチェックします。
        /// </summary>
        /// <param name="tableID">AccessTableID</param>
        /// <param name="ds">Accessテーブルの情報</param>
        /// <returns>処理結果</returns>
        static public bool CheckAccessTableStatusInfo(ushort tableID, out DataSet ds)
        {
            //共通チェックIFの処理を呼び出す
            return CommonCheckIF.CheckAccessTableStatusInfo(tableID, out ds);
        }

        /// <summary>
        /// 他サーバが編集中のデータが存在した場合、編集元のサーバ名を出力します。
        /// </summary>
        /// <param name="tableID">AccessTableID</param>
        /// <param name="ds">編集情報</param>
        /// <returns>処理結果</returns>
        static public bool CheckAccessTableStatusInfoOnOther(ushort tableID, out DataSet ds)
        {
            //共通チェックIFの処理を呼び出す
            return CommonCheckIF.CheckAccessTableStatusInfoOnOther(tableID, out ds);
        }

        #endregion 公開メソッド
    }
}
