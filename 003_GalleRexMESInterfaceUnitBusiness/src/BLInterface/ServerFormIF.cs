/*
 * Backs a server settings form with static calls that move one Servers record between project data
 * and a DataSet holding a table named "SRV". Init opens the project-data transaction and starts
 * the edit twice, and it creates the record first when the ID is 0. GetData and SetData then read
 * and write that record. Commit or Cancel closes both openings with two commits or two rollbacks,
 * followed by two FinishEdit or two CancelEdit calls. The check methods pass straight through to
 * CommonCheckIF.
 */
using System.Data;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    /// <summary>
    /// ServerFormIF	P58 サーバフォームIF
    /// </summary>
    static public class ServerFormIF
    {
        #region 公開メソッド

        /// <summary>
        /// Server設定画面で使用する Server 設定の初期情報を取得します。
        /// 新規登録時に使用する場合は、Server 設定にレコードを登録も行います。
        /// </summary>
        /// <param name="serverID">ServerテーブルID</param>
        /// <param name="ds">データセット</param>
        /// <param name="name">サーバ名</param>
        /// <param name="order">表示順序</param>
        /// <param name="serverTypeCode">Serverのタイプのコード</param>
        /// <returns>処理結果</returns>
        static public bool Init(ushort serverID, out DataSet ds, string name, ushort order, ushort serverTypeCode)
        {
            // ds starts empty and receives exactly one table, SRV, before Init returns.
            ds = new DataSet();

            //プロジェクトデータ 画面操作対象データベースに対して、編集開始を設定
            var projMgr = BusinessManager.Instance().ProjectDataManager;
            // This is the first of Init's two transaction and edit openings. Commit and Cancel
            // each close twice, so a form opened through Init must end in one of them.
            projMgr.BeginProjectDataTransaction();
            AMDataAddressIF.StartEdit(TAUse.Applied);

            //Serverテーブルデータ操作ヘルパを取得
            var helper = new ServersHelper(projMgr);

            //内部テーブルの取得
            var table = new DataTable();
            var dsTable = new DataTable();

            var keyId = serverID;
            // An ID of 0 means a new server: AddNewData replaces keyId with the new record's ID,
            // so the rest of the method reads that record. For example, Init(0, ...) adds a row
            // and continues with the returned ID, while Init(3, ...) only reads record 3.
            if (keyId == 0)//新規登録の場合
            {
                helper.AddNewData(out keyId);//Serversテーブルにレコードを登録
                helper.GetServerData(keyId, out table);//項目情報を取得

                // Index 0 requires GetServerData to return at least one row for the new ID; the
                // caller's name, order and type code are put into that first entry.
                var serverdt = ServersColumnsData.GetLists(table)[0];
                serverdt.ServerName = name;
                serverdt.Order = order;
                serverdt.ServerTypeCode = serverTypeCode;

                // Writes the table back so the newly added record carries the values the form
                // passed in.
                helper.SetServerData(table);
            }
            else
            {
                //更新対象の項目情報を取得
                helper.GetServerData(keyId, out table);
            }
            //SERVERフォームで使用するテーブル名 [SRV]にDataTableを作成し格納
            TableDefinition.CreateDataTable((ushort)SetupNavigationTableTypecode.TransferManager, "SRV", out dsTable);
            // Fills the empty SRV-shaped table from the internal rows; GetData repeats these same
            // steps, so both methods return the same layout.
            BLInterfaceHelper.CommonConvert(table, ref dsTable);

            // Copy gives ds its own table with the SRV structure and rows.
            ds.Tables.Add(dsTable.Copy());

            //プロジェクトデータ 画面操作対象データベースに対して、編集開始を設定
            projMgr.BeginProjectDataTransaction();
            // This is the second opening, made after the record was read or created; Commit and
            // Cancel close both openings.
            AMDataAddressIF.StartEdit(TAUse.Applied);

            // There is no false path, so a caller cannot learn of a failure from the return value.
            return true;
        }

        /// <summary>
        /// 指定されたIDより、Serverの情報を取得します。
        /// </summary>
        /// <param name="serverID">ServerテーブルID</param>
        /// <param name="ds">データセット</param>
        /// <returns>処理結果</returns>
        static public bool GetData(ushort serverID, out DataSet ds)
        {
            ds = new DataSet();

            //プロジェクトデータマネージャ取得
            var projMgr = BusinessManager.Instance().ProjectDataManager;
            var helper = new ServersHelper(projMgr);


            //内部テーブルの取得
            var table = new DataTable();
            var dsTable = new DataTable();

            // Reads the record without opening or closing a transaction or edit, so the open and
            // close counts that Commit and Cancel rely on stay unchanged.
            helper.GetServerData(serverID, out table);

            //SERVERフォームで使用するテーブル名 [SRV]にDataTableを作成し格納
            TableDefinition.CreateDataTable((ushort)SetupNavigationTableTypecode.TransferManager, "SRV", out dsTable);
            BLInterfaceHelper.CommonConvert(table, ref dsTable);

            ds.Tables.Add(dsTable.Copy());

            return true;
        }

        /// <summary>
        /// 指定されたServerテーブルに画面情報のデータを格納し、
        /// Serverテーブルに加工を加えた後に、画面用テーブルへ設定します。
        /// </summary>
        /// <param name="serverID">ServerテーブルID</param>
        /// <param name="ds">データセット</param>
        /// <returns>処理結果</returns>
        static public bool SetData(ushort serverID, DataSet ds)
        {
            //プロジェクトデータマネージャ取得
            var projMgr = BusinessManager.Instance().ProjectDataManager;

            //プロジェクトデータヘルパ取得
            var helper = new ServersHelper(projMgr);

            //内部テーブルの取得
            var table = new DataTable();

            //SERVERフォームで使用するテーブル名 [SRV]にDataTableを作成し格納
            table = ds.Tables["SRV"];
            // The form's SRV table is handed over as it is. When SRV is absent, the DataSet
            // indexer returns null and that null is passed on.
            helper.SetServerData(table);

            return true;
        }

        /// <summary>
        /// 指定されたServer情報をコミットし、プロジェクトデータマネージャーの 状態を編集中から正常にします。
        /// </summary>
        /// <param name="serverID">ServerテーブルID</param>
        /// <param name="ds">データセット</param>
        /// <returns>処理結果</returns>
        static public bool Commit(ushort serverID, DataSet ds)
        {
            //プロジェクトデータマネージャ取得
            var projMgr = BusinessManager.Instance().ProjectDataManager;

            //内部テーブルの取得
            var helper = new ServersHelper(projMgr);
            var projHelper = new ProjectDataHelper(projMgr);

            //SERVERフォームで使用するテーブル名 [SRV]にDataTableを作成し格納
            var table = new DataTable();
            table = ds.Tables["SRV"];

            // The SRV table is written once more so that edits made after the last SetData are
            // included in the commit.
            helper.SetServerData(table);

            bool ret;

            // The two commits match the two openings in Init.
            projMgr.CommitProjectDataTransaction(out ret);
            // ret keeps only this second commit's result, because out overwrites the value from
            // the first call.
            projMgr.CommitProjectDataTransaction(out ret);
            //プロジェクトデータ 画面操作対象データベースに対して、編集終了を設定

            AMDataAddressIF.FinishEdit(TAUse.Applied);
            // This second FinishEdit pairs with Init's second StartEdit. Both FinishEdit calls run
            // whatever ret holds.
            AMDataAddressIF.FinishEdit(TAUse.Applied);
            if (ret)
            {
                // The last-updated date is stamped only when the second commit reports success.
                projHelper.SetLastUpdatedDate();
            }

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
            // The two rollbacks match the two Begin calls made in Init.
            projMgr.RollbackProjectDataTransaction();
            projMgr.RollbackProjectDataTransaction();

            //プロジェクトデータ 画面操作対象データベースに対して、編集キャンセルを設定
            AMDataAddressIF.CancelEdit(TAUse.Applied);
            // The two CancelEdit calls match the two StartEdit calls made in Init.
            AMDataAddressIF.CancelEdit(TAUse.Applied);

            return true;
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
        /// サーバ名の重複をチェックします。
        /// </summary>
        /// <param name="ds">データセット</param>
        /// <returns>処理結果</returns>
        static public bool CheckServerNameDuplicate(out DataSet ds)
        {
            //共通チェックIFの処理を呼び出す
            return CommonCheckIF.CheckServerNameDuplicate(out ds);
        }

        /// <summary>
        /// 依存関係をチェックし、Serverの設定内容が更新可能かを判定します。
        /// </summary>
        /// <param name="serverIDArray">Server の ID</param>
        /// <param name="ds">データセット</param>
        /// <returns>処理結果</returns>
        static public bool CheckServerUpdate(ushort[] serverIDArray, out DataSet ds)
        {
            //共通チェックIFの処理を呼び出す
            return CommonCheckIF.CheckServerUpdate(serverIDArray, out ds);
        }

        #endregion 公開メソッド
    }
}
