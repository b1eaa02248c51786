/*
 * Accessor for a notice table keyed by five ushort parts: job ID, routine type code, action ID, DB
 * notice code and notice ID. Zero in any key argument means "not given". When the notice ID is
 * present, a read goes to the base class by the full key array. Otherwise it goes through a text
 * filter built from the key parts. `ReplaceDataByKey` rewrites every row of one job through the
 * base `DeleteInsert`. `GetOrderString` gives the base class a sort over all five key columns.
 */
using System.Data;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    internal class DbNoticeDataAccessor : ProjectDataAccessor
    {
        #region コンストラクタ

        public DbNoticeDataAccessor( ProjectDatabase projectDatabase, string tableName )
            : base( projectDatabase, tableName )
        {
        }
        #endregion

        #region データ取得系メソッド

        /// <summary>
        /// キーを指定してSelect
        /// </summary>
        /// <param name="jobID"></param>
        /// <param name="routineTypeCode"></param>
        /// <param name="actionID"></param>
        /// <param name="dbNoticeCode"></param>
        /// <param name="noticeID"></param>
        /// <returns></returns>
        public DataTable GetDataByKey( ushort jobID = 0, 
                                       ushort routineTypeCode = 0,
                                       ushort actionID = 0,
                                       ushort dbNoticeCode = 0,
                                       ushort noticeID = 0 )
        {
            DataTable dt;
            // A non-zero `noticeID` is taken to mean the whole key is known, so the key-array
            // overload is used. Otherwise a filter is built: for example, `GetDataByKey(3, 2)`
            // selects with "JB_ID=3 and RTN_TYP_CD=2". With every argument zero the filter is
            // `null`.
            if ( 0 == noticeID )
            {
                string dbNoticeFilterString = CreateFilterString( jobID,
                                                                  routineTypeCode, 
                                                                  actionID,
                                                                  dbNoticeCode,
                                                                  noticeID );

                dt = this.SelectData( dbNoticeFilterString, null );
            }
            else
            {
                // The array order matches the sort order below: job, routine type, action, notice
                // code, notice ID. Zeros in the leading parts are passed as-is.
                dt = this.SelectData( new ushort[] { jobID,
                                                     routineTypeCode,
                                                     actionID,
                                                     dbNoticeCode,
                                                     noticeID } );
            }

            return dt;
        }


        protected override string GetOrderString()
        {
            // The first three sort columns are named from `JobsTableDefinition` and the last two
            // from `DbNoticeDataTableDefinition`, giving a sort over the full key.
            string orderString = string.Format( "{0}, {1}, {2}, {3}, {4}", 
                                                DefinitionObjects.JobsTableDefinition.COLUMNS_JOB_ID, 
                                                DefinitionObjects.JobsTableDefinition.COLUMNS_ROUTINE_TYPE_CODE,
                                                DefinitionObjects.JobsTableDefinition.COLUMNS_ACTION_ID,
                                                DefinitionObjects.DbNoticeDataTableDefinition.COLUMNS_DB_NOTICE_CODE,
                                                DefinitionObjects.DbNoticeDataTableDefinition.COLUMNS_NOTICE_ID );
            return orderString;
        }
        
        /// <summary>
        /// キーを指定してSelect・全削除・Insert
        /// </summary>
        /// <param name="jobID"></param>
        /// <param name="dt"></param>
        public void ReplaceDataByKey( ushort jobID, DataTable dt )
        {
            // Only the job part is set, so the filter is "JB_ID={jobID}" and `DeleteInsert` works
            // on every notice row of that job. A `jobID` of 0 yields a `null` filter.
            string dbNoticeFilterString = CreateFilterString( jobID, 0, 0, 0, 0 );

            this.DeleteInsert( dbNoticeFilterString, dt );
        }

        /// <summary>
        /// SELECT 条件文作成
        /// </summary>
        /// <param name="jobID"></param>
        /// <param name="routineTypeCode"></param>
        /// <param name="actionID"></param>
        /// <param name="dbNoticeCode"></param>
        /// <param name="noticeID"></param>
        /// <returns></returns>
        private string CreateFilterString( ushort jobID = 0, 
                                           ushort routineTypeCode = 0, 
                                           ushort actionID = 0, 
                                           ushort dbNoticeCode = 0, 
                                           ushort noticeID = 0 )
        {
            // Each later non-zero part overwrites the string with a longer one that also names
            // every earlier part, zero or not. For example, (5, 0, 7, 0, 0) gives "JB_ID=5 and
            // RTN_TYP_CD=0 and ACT_ID=7". If no part is non-zero the result stays `null`.
            string filterString = null;

            if ( 0 != jobID )
            {
                filterString = string.Format( "JB_ID={0}", jobID );
            }

            if ( 0 != routineTypeCode )
            {
                filterString = string.Format( "JB_ID={0} and RTN_TYP_CD={1}",
                                              jobID,
                                              routineTypeCode );
            }

            if ( 0 != actionID )
            {
                filterString = string.Format( "JB_ID={0} and RTN_TYP_CD={1} and ACT_ID={2}",
                                                jobID,
                                                routineTypeCode,
                                                actionID );
            }

            if ( 0 != dbNoticeCode )
            {
                filterString = string.Format( "JB_ID={0} and RTN_TYP_CD={1} and ACT_ID={2} and DB_NTC_CD={3}",
                                                jobID,
                                                routineTypeCode,
                                                actionID,
                                                dbNoticeCode );
            }

            if ( 0 != noticeID )
            {
                // The most specific branch lists all five columns, so it decides the filter
                // whenever `noticeID` is non-zero.
                filterString = string.Format( "JB_ID={0} and RTN_TYP_CD={1} and ACT_ID={2} and DB_NTC_CD={3} and NTC_ID={4}",
                                                jobID,
                                                routineTypeCode,
                                                actionID,
                                                dbNoticeCode,
                                                noticeID );
            }
            return filterString;
        }
        #endregion
    }
}
