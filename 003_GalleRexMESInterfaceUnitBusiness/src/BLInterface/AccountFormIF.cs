/*
 * Serves an account form that edits one security user record. Init opens a project data
 * transaction, creates a user when userID is 0 or reads the existing one, and returns the user
 * rows converted into a table named "USR" inside a DataSet. SetData writes an edited "USR" table
 * back through SecurityHelper, Commit writes it again and commits, and Cancel rolls back instead,
 * so Init must come first and Commit or Cancel ends the sequence. GetData reads the same converted
 * table without touching the transaction, and every method here returns true.
 */
using System;
using System.Data;

using GalleRex.MESInterfaceUnit.CommonLayer;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;

using System.Data.Odbc;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    public static class AccountFormIF
    {
        public static bool Init(UInt16 userID, out DataSet ds, string name, UInt16 order)
        {
            ds = new DataSet();

            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            // The transaction opened here is left open when Init returns; it is closed later by
            // Commit or Cancel, not by this method.
            projectDataManager.BeginProjectDataTransaction();

            SecurityHelper securityHelper = new SecurityHelper(projectDataManager);

            DataTable dtUsers = new DataTable();
            DataTable dtSourceUsers = new DataTable();

            UInt16 secID = userID;
            // A userID of 0 means no user exists yet: AddNewData creates one and puts its ID in
            // secID, which then replaces the 0 for the read that follows.
            if (secID == 0)
            {
                securityHelper.AddNewData(out secID);

                securityHelper.GetUserData(secID, out dtUsers);

                // Indexes the first row, so GetUserData must return at least one row for the new
                // ID.
                UsersColumnsData users = UsersColumnsData.GetLists(dtUsers)[0];

                users.UserName = name;
                users.Order = order;

                // Only dtUsers is written back, so the UserName and Order values set above reach
                // storage only through what those setters write into its row.
                securityHelper.SetUserData(dtUsers);

            }
            else
            {
                securityHelper.GetUserData(secID, out dtUsers);
            }

            // FrameWorkV1.9.0追加対応項目No.24,No.25変更
            TableDefinition.CreateDataTable((ushort)2, "USR", out dtSourceUsers);

            // Fills the empty "USR" layout from dtUsers, giving the caller the table shape that
            // SetData and Commit later look up by the name "USR".
            BLInterfaceHelper.CommonConvert(dtUsers, ref dtSourceUsers);

            // A copy is added, so the returned set does not share the table object with
            // dtSourceUsers.
            ds.Tables.Add(dtSourceUsers.Copy());

            // A second begin call follows the one at the start of Init; Commit and Cancel each end
            // with two matching calls.
            projectDataManager.BeginProjectDataTransaction();
                        
            return true;
        }
        // for Wizard

        public static bool GetData(UInt16 userID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            SecurityHelper securityHelper = new SecurityHelper(projectDataManager);

            DataTable dtSourceUsers = new DataTable();

            DataTable dtUsers = new DataTable();

            // Same read and conversion as Init, but with no transaction and no user creation; a
            // userID of 0 is passed straight to GetUserData.
            securityHelper.GetUserData(userID, out dtUsers);
            // FrameWorkV1.9.0追加対応項目No.24,No.25変更
            TableDefinition.CreateDataTable((ushort)2, "USR", out dtSourceUsers);

            BLInterfaceHelper.CommonConvert(dtUsers, ref dtSourceUsers);

            ds.Tables.Add(dtSourceUsers.Copy());
            return true;
        }

        public static bool SetData(UInt16 userID, DataSet ds)
        {
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            SecurityHelper securityHelper = new SecurityHelper(projectDataManager);

            // The table must be named "USR" as Init and GetData name it; the string indexer of
            // DataTableCollection gives null for any other name.
            DataTable dtSourceUsers = ds.Tables["USR"];

            securityHelper.SetUserData(dtSourceUsers);

            return true;
        }

        public static bool Commit(UInt16 userID, DataSet ds)
        {
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            SecurityHelper securityHelper = new SecurityHelper(projectDataManager);
            ProjectDataHelper projectDataHelper = new ProjectDataHelper(projectDataManager);
            DataTable dtSourceUsers = ds.Tables["USR"];

            // The edited table is written once more before committing, so changes not already
            // passed through SetData are still included.
            securityHelper.SetUserData(dtSourceUsers);

            bool commit;

            // Two commit calls pair with the two begin calls in Init; only the result of the
            // second call is kept in commit.
            projectDataManager.CommitProjectDataTransaction(out commit); //ここをRollbackにするとだめらしい

            // FrameWorkV1.9.0追加対応項目No.25
            projectDataManager.CommitProjectDataTransaction(out commit);

            // The last-updated date is stamped only when the final commit reports success; the
            // method returns true either way.
            if (commit == true)
            {
                projectDataHelper.SetLastUpdatedDate();
            }

            return true;
        }

        public static bool Cancel()
        {
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            // Two rollbacks pair with the two begin calls made by Init.
            projectDataManager.RollbackProjectDataTransaction();

            // FrameWorkV1.9.0追加対応項目No.25
            projectDataManager.RollbackProjectDataTransaction();

            return true;
        }

        public static bool CheckSecurityUserNameDuplicate(out DataSet ds)
        {
            return CommonCheckIF.CheckSecurityUserNameDuplicate(out ds);
        }
    }
}
