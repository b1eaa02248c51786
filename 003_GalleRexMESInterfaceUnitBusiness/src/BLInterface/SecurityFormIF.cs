/*
 * Static entry points for the security screen that read, stage, commit or discard the SCRTY and
 * USERS_LIST tables. Init begins a transaction on the shared ProjectDataManager, and GetData reads
 * both tables again. SetData writes both tables; Commit writes them, commits, and stamps the
 * last-updated date if the commit sets its flag; Cancel rolls back. Each read uses SecurityHelper,
 * a TableDefinition layout and BLInterfaceHelper.CommonConvert, then adds a copy, so the same
 * working variable can hold the second table.
 */
using System;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    /// <summary>
    /// セキュリティ画面のインタフェースを提供します。
    /// </summary>
    static public class SecurityFormIF
    {
        #region メソッド
        /// <summary>
        /// 画面の初期化データを返します。
        /// </summary>
        /// <param name="ds"> </param>
        /// <returns>初期化を行った場合はTrue、そうでない場合はFalse</returns>
        static public bool Init(out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;
            // This transaction stays open until Commit or Cancel is called, so one of them must
            // follow Init.
            projectDataManager.BeginProjectDataTransaction();

            SecurityHelper securityHelper = new SecurityHelper(projectDataManager);
            DataTable receiveDt = new DataTable();
            DataTable changedDt = new DataTable();

            securityHelper.GetSecurityData(out receiveDt);
            TableDefinition.CreateDataTable(2, "SCRTY", out changedDt);
            BLInterfaceHelper.CommonConvert(receiveDt, ref changedDt);
            // Copy detaches the result from changedDt, which the next CreateDataTable call
            // replaces for USERS_LIST. The DataSet ends up with SCRTY first, then USERS_LIST.
            ds.Tables.Add(changedDt.Copy());

            securityHelper.GetUserData(out receiveDt);
            TableDefinition.CreateDataTable(2, "USERS_LIST", out changedDt);
            BLInterfaceHelper.CommonConvert(receiveDt, ref changedDt);
            ds.Tables.Add(changedDt.Copy());

            // Returns true on every path; no helper result is checked.
            return true;
        }

        /// <summary>
        /// 画面に表示されるデータを返します。
        /// </summary>
        /// <param name="ds"> </param>
        /// <returns>データを返した場合はTrue、そうでない場合はFalse</returns>
        static public bool GetData(out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;
            SecurityHelper securityHelper = new SecurityHelper(projectDataManager);
            DataTable receiveDt = new DataTable();
            DataTable changedDt = new DataTable();

            // These are the same two reads as in Init, but no transaction is started, so repeated
            // calls open no further transactions.
            securityHelper.GetSecurityData(out receiveDt);
            TableDefinition.CreateDataTable(2, "SCRTY", out changedDt);
            BLInterfaceHelper.CommonConvert(receiveDt, ref changedDt);
            ds.Tables.Add(changedDt.Copy());

            securityHelper.GetUserData(out receiveDt);
            TableDefinition.CreateDataTable(2, "USERS_LIST", out changedDt);
            BLInterfaceHelper.CommonConvert(receiveDt, ref changedDt);
            ds.Tables.Add(changedDt.Copy());

            return true;
        }
        /// <summary>
        /// 編集されたデータを渡します。
        /// </summary>
        /// <param name="ds">編集されたデータ</param>
        /// <returns>編集されたデータを渡した場合はTrue、そうでない場合はFalse</returns>
        static public bool SetData(DataSet ds)
        {
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;
            SecurityHelper securityHelper = new SecurityHelper(projectDataManager);
            DataTable changedDt = new DataTable();
            // SCRTY is stored before USERS_LIST. Each table is looked up by name, and a missing
            // one reaches the helper as null.
            changedDt = ds.Tables["SCRTY"];
            securityHelper.SetSecurityData(changedDt);
            changedDt = ds.Tables["USERS_LIST"];
            securityHelper.SetUserData(changedDt);

            return true;
        }
        /// <summary>
        /// 画面に表示されているデータの編集確定を行います。
        /// </summary>
        /// <param name="ds">編集されたデータ</param>
        /// <returns>画面に表示されているデータの編集確定を行った場合はTrue、そうでない場合はFalse</returns>
        static public bool Commit(DataSet ds)
        {
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;
            SecurityHelper securityHelper = new SecurityHelper(projectDataManager);
            ProjectDataHelper projectDataHelper = new ProjectDataHelper(projectDataManager);
            DataTable changedDt = new DataTable();

            // Commit repeats SetData's writes, so the latest tables are saved before the commit.
            changedDt = ds.Tables["SCRTY"];
            securityHelper.SetSecurityData(changedDt);
            changedDt = ds.Tables["USERS_LIST"];
            securityHelper.SetUserData(changedDt);

            bool result;
            // result comes from CommitProjectDataTransaction. The date is stamped only when result
            // is true, while the method itself returns true in both cases.
            projectDataManager.CommitProjectDataTransaction(out result);
            if (result)
            {
                projectDataHelper.SetLastUpdatedDate();
            }

            return true;
        }
        /// <summary>
        /// 画面に表示されているデータの編集取消を行います。
        /// </summary>
        /// <returns>画面に表示されているデータの編集取消を行った場合はTrue、そうでない場合はFalse</returns>
        static public bool Cancel()
        {
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            // Rolls back everything written since Init began the transaction.
            projectDataManager.RollbackProjectDataTransaction();
            return true;
        }
        /// <summary>
        /// 編集確認を行います。
        /// </summary>
        /// <returns>編集確認を行った場合はTrue、そうでない場合はFalse</returns> 
        static public bool IsUpdatedTransactionData()
        {
            // This is the same check that OperationFormIF.IsUpdatedTransactionData makes.
            return CommonCheckIF.IsUpdatedTransactionData();
        }
        /// <summary>
        /// ユーザー情報の削除確認を行います。
        /// </summary>
        /// <param name="userIDArray">削除するユーザーIDの配列</param>
        /// <returns>ユーザー情報の削除確認を行った場合はTrue、そうでない場合はFalse</returns> 
        static public bool IsUserDataDelete(UInt16[] userIDArray)
        {
            // Passes the IDs of the users to be removed to CommonCheckIF and returns its answer
            // unchanged; this method deletes nothing itself.
            return CommonCheckIF.IsUserDataDelete(userIDArray);
        }
        #endregion
    }
}
