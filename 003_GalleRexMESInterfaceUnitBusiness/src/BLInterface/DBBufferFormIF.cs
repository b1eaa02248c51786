/*
 * A static facade that runs an edit of the DB buffer settings as one project-data transaction.
 * Init opens the transaction and an edit session, then loads three tables, DB_BUF, DB_BUF_NTC and
 * DB_BUF_REQ, into a DataSet. GetData reloads those tables, for all buffers or for one buffer.
 * SetData writes the edited tables back without committing. Commit writes, commits and ends the
 * session, and Cancel rolls back and ends it, so a caller is expected to run Init first and then
 * finish with exactly one of Commit or Cancel. The check methods only forward to CommonCheckIF.
 */
using System;
using System.Data;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
using TABinding = GalleRex.MESInterfaceUnit.AddinLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    public static class DBBufferFormIF
    {
        /// <summary>
        /// DBバッファ設定情報のデータ取得を行います。
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool Init( out DataSet ds )
        {
            // The out parameter is assigned first, so the caller always gets a DataSet, even
            // before any table has been added.
            ds = new DataSet();

            // 開始
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;
            // The transaction is begun before the edit session starts. Commit and Cancel each
            // close both of them, so every Init must be paired with one of those two calls.
            projectDataManager.BeginProjectDataTransaction();
            AMDataAddressIF.StartEdit( TABinding.TAUse.LIB_TAUse_ProjEdit  );

            DbBuffersHelper dbbuffHelper = new DbBuffersHelper( projectDataManager );
            DataTable dtWork = new DataTable();
            DataTable dt;
            // DB_BUFテーブル作成
            dbbuffHelper.GetDbBufferData( out dtWork );
            // This creates an empty table that has the DB_BUF definition. CommonConvert then fills
            // it from the working table that the helper returned.
            TableDefinition.CreateDataTable( (ushort)ProjectDataTableIndex.INDEX_DB_BUF, "DB_BUF", out dt );
            BLInterfaceHelper.CommonConvert( dtWork, ref dt );
            // DataTable.Copy copies both the schema and the rows, so the DataSet holds its own
            // table, separate from the one in dt.
            ds.Tables.Add( dt.Copy() );

            // DB_BUF_NTCテーブル作成
            dbbuffHelper.GetDbBufferNoticeData( out dtWork );
            // The same INDEX_DB_BUF index is passed here as for DB_BUF, and only the name argument
            // differs.
            TableDefinition.CreateDataTable( (ushort)ProjectDataTableIndex.INDEX_DB_BUF, "DB_BUF_NTC", out dt );
            BLInterfaceHelper.CommonConvert( dtWork, ref dt );
            ds.Tables.Add( dt.Copy() );

            // DB_BUF_REQテーブル作成
            dbbuffHelper.GetDbBufferRequiestData( out dtWork );
            TableDefinition.CreateDataTable( (ushort)ProjectDataTableIndex.INDEX_DB_BUF, "DB_BUF_REQ", out dt );
            BLInterfaceHelper.CommonConvert( dtWork, ref dt );
            ds.Tables.Add( dt.Copy() );

            return true;
             
        }

        /// <summary>
        /// DBバッファ設定情報のデータ取得を行います。
        /// </summary>
        ///<param name="dbbufferID">dbbufferID</param>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool GetData( UInt16 dbbufferID, out DataSet ds )
        {
            // No transaction or edit session is started here. The read runs inside whatever Init
            // has left open.
            ds = new DataSet();

            // 開始
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            DbBuffersHelper dbbuffHelper = new DbBuffersHelper( projectDataManager );
            DataTable dtWork = new DataTable();
            DataTable dt;
            // DB_BUFテーブル作成
            if( dbbufferID == 0 )
            {
                // An ID of 0 selects every buffer, and any other ID selects that one buffer.
                // Example: GetData(3, …) reads only buffer 3.
                dbbuffHelper.GetDbBufferData( out dtWork );
            }
            else
            {
                dbbuffHelper.GetDbBufferData( dbbufferID, out dtWork );
            }
            TableDefinition.CreateDataTable( (ushort)ProjectDataTableIndex.INDEX_DB_BUF, "DB_BUF", out dt );
            BLInterfaceHelper.CommonConvert( dtWork, ref dt );
            ds.Tables.Add( dt.Copy() );

            // DB_BUF_NTCテーブル作成
            dbbuffHelper.GetDbBufferNoticeData( dbbufferID, out dtWork );
            TableDefinition.CreateDataTable( (ushort)ProjectDataTableIndex.INDEX_DB_BUF, "DB_BUF_NTC", out dt );
            BLInterfaceHelper.CommonConvert( dtWork, ref dt );
            ds.Tables.Add( dt.Copy() );

            // DB_BUF_REQテーブル作成
            dbbuffHelper.GetDbBufferRequiestData( dbbufferID, out dtWork );
            TableDefinition.CreateDataTable( (ushort)ProjectDataTableIndex.INDEX_DB_BUF, "DB_BUF_REQ", out dt );
            BLInterfaceHelper.CommonConvert( dtWork, ref dt );
            ds.Tables.Add( dt.Copy() );

            return true;

        }

        /// <summary>
        /// DBバッファ設定情報のデータ書き込みを行います。
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool SetData( DataSet ds )
        {

            // 開始
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            DbBuffersHelper dbbuffHelper = new DbBuffersHelper( projectDataManager );
            DataTable dtWork = new DataTable();

            // The tables are looked up by name, so ds must contain DB_BUF, DB_BUF_REQ and
            // DB_BUF_NTC. The write order is DB_BUF, then request, then notice, which differs from
            // the order used for loading.
            dtWork = ds.Tables["DB_BUF"];
            dbbuffHelper.SetDbBufferData( dtWork );

            dtWork = ds.Tables["DB_BUF_REQ"];
            dbbuffHelper.SetDbBufferRequiestData( dtWork );

            dtWork = ds.Tables["DB_BUF_NTC"];
            dbbuffHelper.SetDbBufferNoticeData( dtWork );

            return true;

        }

        /// <summary>
        /// DBバッファ設定情報のコミットを行います。
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool Commit( DataSet ds )
        {

            // 開始
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            DbBuffersHelper dbbuffHelper = new DbBuffersHelper( projectDataManager );
            ProjectDataHelper projectDataHelper = new ProjectDataHelper( projectDataManager );
            DataTable dtWork = new DataTable();

            // The same three writes as SetData are repeated here, so a caller can commit directly,
            // without calling SetData first.
            dtWork = ds.Tables["DB_BUF"];
            dbbuffHelper.SetDbBufferData( dtWork );

            dtWork = ds.Tables["DB_BUF_REQ"];
            dbbuffHelper.SetDbBufferRequiestData( dtWork );

            dtWork = ds.Tables["DB_BUF_NTC"];
            dbbuffHelper.SetDbBufferNoticeData( dtWork );

            bool ret;
            // ret receives the result of the commit. The last-updated date is stamped only when
            // the commit succeeds, but FinishEdit runs in either case.
            projectDataManager.CommitProjectDataTransaction( out ret );
            if( ret == true )
            {
                // 最終更新日付
                projectDataHelper.SetLastUpdatedDate();
            }

            // 終了
            AMDataAddressIF.FinishEdit( TABinding.TAUse.LIB_TAUse_ProjEdit );

            return true;
        }

        /// <summary>
        /// DBバッファ設定のキャンセルを行います。
        /// </summary>
        /// <returns></returns>
        public static bool Cancel()
        {
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;
            // This undoes every write made since Init and then cancels the edit session, mirroring
            // the two opening steps of Init.
            projectDataManager.RollbackProjectDataTransaction();

            // キャンセル
            AMDataAddressIF.CancelEdit( TABinding.TAUse.LIB_TAUse_ProjEdit );

            return true;
        }

        /// <summary>
        /// DBバッファ名の重複チェックを行います。
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool CheckDbBufferNameDuplicate( out DataSet ds )
        {
            // The result and the DataSet both come straight from CommonCheckIF.
            return CommonCheckIF.CheckDbBufferNameDuplicate( out ds );
        }

        /// <summary>
        /// DBバッファが使用しているデータ要求機能のチェックを行います
        /// </summary>
        ///<param name="dbbufferID">dbbufferID</param>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool CheckDbBufferRequest( UInt16 dbbufferID, out DataSet ds )
        {
            return CommonCheckIF.CheckDbBufferRequest(dbbufferID, out ds );
        }

        /// <summary>
        /// DBバッファが使用しているデータ通知機能のチェックを行います
        /// </summary>
        ///<param name="dbbufferID">dbbufferID</param>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool CheckDbBufferNotice( UInt16 dbbufferID, out DataSet ds )
        {
            return CommonCheckIF.CheckDbBufferNotice( dbbufferID, out ds );
        }

        /// <summary>
        /// データトレースにて指定されたDBバッファの参照可否チェックを行います
        /// </summary>
        ///<param name="dbbufferID">dbbufferID</param>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool CheckValidDbBufferFlg( UInt16 dbbufferID, out DataSet ds )
        {
            return CommonCheckIF.CheckValidDbBufferFlg( dbbufferID, out ds );
        }

        /// <summary>
        /// DBバッファの他機能での状態情報チェックを行います
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool CheckDbBufferStatusInfoOnOther( out DataSet ds )
        {
            return CommonCheckIF.CheckDbBufferStatusInfoOnOther( out ds );
        }

        /// <summary>
        /// トランザクションデータが変更されているかどうか
        /// </summary>
        /// <returns></returns>
        public static bool IsUpdatedTransactionData()
        {
            return CommonCheckIF.IsUpdatedTransactionData();
        }

    }
}
