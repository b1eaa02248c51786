/*
 * Accessor for order-by condition rows keyed by job ID, routine type code, action ID and order-by
 * ID, with zero meaning "not given". It reads rows by full key or by filter. It can replace or
 * delete the rows of a whole job or of one job/routine/action, and it finds the highest
 * `ODR_BY_ID` within one action. It also tells the base class that a row counts as logically
 * deleted when its delete flag is 1. Every filter comes from `CreateFilterString`, so all methods
 * share its rules for zero parts.
 */
using System;
using System.Linq;
using System.Data;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    internal class OrderByConditionsAccessor : ProjectDataAccessor
    {
        #region コンストラクタ

        public OrderByConditionsAccessor( ProjectDatabase projectDatabase, string tableName )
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
        /// <param name="orderByID"></param>
        /// <returns></returns>
        public DataTable GetDataByKey( ushort jobID = 0, ushort routineTypeCode = 0, ushort actionID = 0, 
            ushort orderByID = 0 )
        {
            DataTable dt;
            // A non-zero `orderByID` selects by the full four-part key; otherwise the leading
            // non-zero parts become a filter. For example, `GetDataByKey(2, 1)` gives "JB_ID=2 and
            // RTN_TYP_CD=1".
            if( 0 == orderByID)
            {
                string orderByConditionsFilterString = CreateFilterString( jobID, routineTypeCode, 
                    actionID, orderByID );

                dt = this.SelectData( orderByConditionsFilterString, null );
            }
            else
            {
                dt = this.SelectData( new ushort[] { jobID, routineTypeCode, actionID, orderByID } );
            }

            return dt;
        }

        /// <summary>
        /// キーを指定してSelect・全削除・Insert
        /// </summary>
        /// <param name="jobID"></param>
        /// <param name="dt"></param>
        public void ReplaceDataByKey( ushort jobID, DataTable dt )
        {
            // Filter on the job alone, so `DeleteInsert` covers every order-by row of that job.
            string orderByConditionsFilterString = CreateFilterString( jobID, 0, 0, 0 );

            this.DeleteInsert( orderByConditionsFilterString, dt );
        }

        /// <summary>
        /// キーを指定してSelect・全削除・Insert
        /// </summary>
        /// <param name="jobID"></param>
        /// <param name="routineTypeCode"></param>
        /// <param name="actionID"></param>
        /// <param name="dt"></param>
        public void ReplaceDataByKey( ushort jobID, ushort routineTypeCode, ushort actionID, DataTable dt )
        {
            // Narrower scope: only rows of one job, routine type and action are replaced, for
            // example "JB_ID=2 and RTN_TYP_CD=1 and ACT_ID=3".
            string orderByConditionsFilterString = CreateFilterString( jobID, routineTypeCode, actionID, 0 );

            this.DeleteInsert( orderByConditionsFilterString, dt );
        }

        /// <summary>
        /// キーを指定してSelect・全削除
        /// </summary>
        /// <param name="jobID"></param>
        /// <param name="routineTypeCode"></param>
        /// <param name="actionID"></param>
        public void RemoveDataByKey( ushort jobID = 0, ushort routineTypeCode = 0, ushort actionID = 0 )
        {
            // All arguments default to zero. `RemoveDataByKey(4)` deletes with "JB_ID=4", while a
            // call with no arguments passes a `null` filter to `Delete`.
            string orderByConditionsFilterString = CreateFilterString( jobID, routineTypeCode, actionID, 0 );

            this.Delete( orderByConditionsFilterString );
        }

        /// <summary>
        /// ODR_BY_ID最大値取得
        /// </summary>
        /// <param name="jobID"></param>
        /// <param name="routineTypeCode"></param>
        /// <param name="actionID"></param>
        /// <param name="orderByID"></param>
        public void GetMaxOrderByID( ushort jobID, ushort routineTypeCode, ushort actionID, ref ushort orderByID )
        {
            // The ref argument is reset first, so the caller's incoming value never affects the
            // result.
            orderByID = 0;

            object val;
            string orderByConditionsFilterString = CreateFilterString( jobID, routineTypeCode, actionID, 0 );
            // The maximum is taken only over rows matching the job/routine/action filter.
            SelectMax( orderByConditionsFilterString, DefinitionObjects.OrderByConditionsTableDefinition.COLUMNS_ORDER_BY_ID, out val );
            ushort? maxOrderByID = (ushort?)val;
            // A `null` maximum becomes 0, so an action with no rows yields 0. If its rows hold IDs
            // 1, 2 and 5, the result is 5.
            orderByID = maxOrderByID.HasValue ? maxOrderByID.Value : (ushort)0;
        }

        /// <summary>
        /// 削除フラグに「削除対象」が設定されているかを判定
        /// </summary>
        /// <param name="row"></param>
        /// <returns>「削除対象」の場合はtrue</returns>
        protected override bool IsLogicalDeleteData( DataRow row )
        {
            // The column check runs first, so tables without a delete-flag column are never
            // treated as deleted and `Field` is never called on a missing column. Only the value 1
            // counts as "delete target".
            return row.Table.Columns.Contains( DefinitionObjects.OrderByConditionsTableDefinition.COLUMNS_DELETE_FLG ) &&
                ( 1 == row.Field<ushort>( DefinitionObjects.OrderByConditionsTableDefinition.COLUMNS_DELETE_FLG ) );
        }

        protected override string GetOrderString()
        {
            // The fourth sort column is the literal name "ODR", not a definition constant like the
            // first three.
            string orderString = string.Format( "{0}, {1}, {2}, {3}",
                                                DefinitionObjects.JobsTableDefinition.COLUMNS_JOB_ID, 
                                                DefinitionObjects.JobsTableDefinition.COLUMNS_ROUTINE_TYPE_CODE,
                                                DefinitionObjects.JobsTableDefinition.COLUMNS_ACTION_ID,
                                                "ODR" );
            return orderString;
        }

        /// <summary>
        /// SELECT 条件文作成
        /// </summary>
        /// <param name="jobID"></param>
        /// <param name="routineTypeCode"></param>
        /// <param name="actionID"></param>
        /// <param name="orderByID"></param>
        /// <returns></returns>
        private string CreateFilterString( ushort jobID = 0, 
                                           ushort routineTypeCode = 0, 
                                           ushort actionID = 0, 
                                           ushort orderByID = 0 )
        {
            // As in the other accessors, each later non-zero part overwrites the string with one
            // naming every earlier part. For example, (5, 0, 7, 0) gives "JB_ID=5 and RTN_TYP_CD=0
            // and ACT_ID=7", and all zeros leave `null`.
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

            if ( 0 != orderByID )
            {
                filterString = string.Format( "JB_ID={0} and RTN_TYP_CD={1} and ACT_ID={2} and ODR_BY_ID={3}",
                                                jobID,
                                                routineTypeCode,
                                                actionID,
                                                orderByID );
            }
            return filterString;
        }
        #endregion
    }
}
