/*
 * Static entry points that a connection-settings screen calls to read, stage, commit or discard
 * CONNECTIONS_INFO data and to run unit connection diagnostics. Init opens a project-data
 * transaction on the shared ProjectDataManager from BusinessManager.Instance(). SetData and Commit
 * write the screen's CONNECTIONS_INFO table into that transaction; Commit then ends it with a
 * direct commit, and Cancel rolls it back. Each read follows the same path: a helper fills a raw
 * table, TableDefinition builds the CONNECTIONS_INFO layout, BLInterfaceHelper.CommonConvert
 * copies the raw data into it, and a copy of the result is added to the returned DataSet. The
 * diagnostic methods only forward to UnitDiagnosis or CommonCheckIF.
 */
using System;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    /// <summary>
    /// データ接続情報登録画面のインタフェースを提供します。
    /// </summary>
    static public class ConnectionsFormIF
    {
        #region メソッド
        /// <summary>
        /// 画面初期化データを返します。
        /// </summary>
        /// <param name="connectionID">データ接続情報</param>
        /// <param name="ds">初期化データ</param>
        /// <returns>画面初期化データを返した場合はTrue、そうでない場合はFalse</returns> 
        /// <remarks>
        /// connectionIDの受け渡しは不要
        /// </remarks>
        static public bool Init(UInt16 connectionID, out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;
            // The transaction opened here stays open on the shared manager after Init returns;
            // only Commit or Cancel closes it, so one of them must follow Init.
            projectDataManager.BeginProjectDataTransaction();
            ConnectionsHelper connectionHelper = new ConnectionsHelper(projectDataManager);
            // The read uses connection ID 1 whatever connectionID holds, which matches the remark
            // that the argument need not be passed.
            UInt16 tempConnectionID = 1;
            DataTable receiveDt = new DataTable();
            DataTable changedDt = new DataTable();

            connectionHelper.GetConnectionData(tempConnectionID, out receiveDt);
            TableDefinition.CreateDataTable(2, "CONNECTIONS_INFO", out changedDt);
            BLInterfaceHelper.CommonConvert(receiveDt, ref changedDt);
            // Copy gives a table that belongs to no DataSet, so it can be added to ds. SetData and
            // Commit later look the table up by the name CONNECTIONS_INFO.
            ds.Tables.Add(changedDt.Copy());
            // Returns true on every path; the helper calls report no result that is checked here.
            return true;
        }
        /// <summary>
        /// 画面に表示されているデータを返します。
        /// </summary>
        /// <param name="connectionID">データ接続情報</param>
        /// <param name="ds">表示されているデータ</param>
        /// <returns>画面に表示されているデータを返した場合はTrue、そうでない場合はFalse</returns>
        static public bool GetData(UInt16 connectionID, out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;
            ConnectionsHelper connectionHelper = new ConnectionsHelper(projectDataManager);
            DataTable receiveDt = new DataTable();
            DataTable changedDt = new DataTable();

            // Unlike Init, this reads the connection given by connectionID and opens no
            // transaction, so the screen can call it repeatedly while editing.
            connectionHelper.GetConnectionData(connectionID, out receiveDt);
            TableDefinition.CreateDataTable(2, "CONNECTIONS_INFO", out changedDt);
            BLInterfaceHelper.CommonConvert(receiveDt, ref changedDt);
            ds.Tables.Add(changedDt.Copy());

            return true;
        }

        /// <summary>
        /// 編集したデータを渡します。
        /// </summary>
        /// <param name="connectionID">データ接続情報</param>
        /// <param name="ds">編集したデータ</param>
        /// <returns>編集したデータを渡した場合はTrue、そうでない場合はFalse</returns>
        static public bool SetData(UInt16 connectionID, DataSet ds)
        {
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;
            ConnectionsHelper connectionHelper = new ConnectionsHelper(projectDataManager);
            // If ds has no CONNECTIONS_INFO table, the DataTableCollection indexer yields null,
            // and that value goes to SetConnectionData as is.
            DataTable changedDt = ds.Tables["CONNECTIONS_INFO"];
            connectionHelper.SetConnectionData(changedDt);
            return true;
        }

        /// <summary>
        /// 画面に表示されているデータの編集確定を行います。
        /// </summary>
        /// <param name="connectionID">データ接続情報</param>
        /// <param name="ds">編集されたデータ</param>
        /// <returns>画面に表示されているデータの編集確定を行った場合はTrue、そうでない場合はFalse</returns>
        static public bool Commit(UInt16 connectionID, DataSet ds)
        {
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;
            ConnectionsHelper connectionHelper = new ConnectionsHelper(projectDataManager);
            DataTable changedDt = ds.Tables["CONNECTIONS_INFO"];
            connectionHelper.SetConnectionData(changedDt);

            bool result;
            // Commits the transaction Init opened through DirectCommitProjectDataTransaction.
            // Unlike the security and operation screens, this path sets no last-updated date, and
            // the method returns true whatever result holds.
            projectDataManager.DirectCommitProjectDataTransaction(out result);

            return true;
        }
        /// <summary>
        /// 画面に表示されているデータの編集取消を行います。
        /// </summary>
        /// <returns>画面に表示されているデータの編集取消を行った場合はTrue、そうでない場合はFalse</returns>
        static public bool Cancel()
        {
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            // Discards everything SetData wrote since Init began the transaction.
            projectDataManager.RollbackProjectDataTransaction();
            return true;
        }
        /// <summary>
        /// 接続テスト実施
        /// </summary>
        /// <param name="connectionID">接続ID</param>
        /// <param name="ds">ユニット診断結果情報</param>
        /// <returns>処理正常時はTrue、異常時はFalse</returns>
        static public bool TestConnection(UInt16 connectionID, out DataSet ds)
        {
            //get result connect
            UnitDiagnosis unitDiagnosis = BusinessManager.Instance().UnitDiagnosis;
            // Runs the unit operation for connectionID with code 7 and hands its success flag and
            // result DataSet straight back to the caller.
            bool retVal = unitDiagnosis.OperationUnit(connectionID, 7, out ds, false);
            return retVal;
        }
        /// <summary>
        /// ユニット進捗状況確認
        /// </summary>
        /// <param name="ds">ユニット診断情報</param>
        /// <returns>処理成功ならTrue,失敗ならFalse</returns>
        static public bool GetUnitProgress(out DataSet ds)
        {
            UnitDiagnosis unitDiagnosis = BusinessManager.Instance().UnitDiagnosis;
            // Uses the same shared UnitDiagnosis instance that TestConnection uses, and returns
            // its flag and DataSet unchanged.
            return unitDiagnosis.GetProgress(out ds);
        }
        /// <summary>
        /// ユニット診断中止
        /// </summary>
        /// <param name="ds">ユニット診断情報</param>
        /// <returns>処理成功ならTrue,失敗ならFalse</returns>
        static public bool AbortUnitAccess(out DataSet ds)
        {
            UnitDiagnosis unitDiagnosis = BusinessManager.Instance().UnitDiagnosis;
            // Abort goes to that same shared UnitDiagnosis instance.
            return unitDiagnosis.AbortDataAccess(out ds);
        }
        /// <summary>
        /// 接続チェック
        /// </summary>
        /// <param name="connectionID">接続ID</param>
        /// <param name="ds">チェック結果</param>
        /// <returns>処理成功ならTrue,失敗ならFalse</returns>
        static public bool CheckConnection(UInt16 connectionID, out DataSet ds)
        {
            // Forwards to the shared check logic; the caller gets CommonCheckIF's flag and DataSet
            // unchanged.
            return CommonCheckIF.CheckConnection(connectionID, out ds);
        }

        #endregion
    }
}
