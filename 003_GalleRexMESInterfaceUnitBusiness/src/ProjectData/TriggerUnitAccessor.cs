/*
 * A data accessor for trigger-unit rows whose key is JB_ID plus CND_ID. It reads rows by job, or
 * by job and condition, sorts them by those two columns, and replaces all rows of one job in a
 * single delete-and-insert.
 */
using System;
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    internal class TriggerUnitAccessor : ProjectDataAccessor
    {
        #region Initialization

        public TriggerUnitAccessor( ProjectDatabase projectDatabase, string tableName )
            : base( projectDatabase, tableName )
        {
        }

        #endregion Initialization

        #region Public Methods

        public DataTable GetDataByKey( UInt16 jobID = 0, UInt16 conditionID = 0 )
        {
            DataTable dt;

            // When conditionID is 0, the read uses a filter string, which is null when jobID is
            // also 0. Otherwise a key lookup is done with both values.
            if ( conditionID == 0 )
            {
                string filter = CreateFilterString( jobID, conditionID );
                dt = this.SelectData( filter, null );
            }
            else
            {
                dt = this.SelectData( new UInt16[] { jobID, conditionID } );
            }

            return dt;
        }


        #endregion

        #region Protected Methods

        protected override string GetOrderString()
        {
            string sortExpresion = string.Format( "{0}, {1}", "JB_ID", "CND_ID" );
            return sortExpresion;
        }

        #endregion Protected Methods


        #region Public Methods

        /// <summary>
        /// Every row matching the job filter is removed and the rows of dt are inserted. A jobID of
        /// 0 yields a null filter.
        /// </summary>
        public void ReplaceDataByKey( UInt16 jobID, DataTable dt )
        {
            string filter = CreateFilterString( jobID );

            this.DeleteInsert( filter, dt );
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Examples: (5,0) gives "JB_ID=5", (5,2) gives "JB_ID=5 and CND_ID=2", (0,0) gives null,
        /// and (0,2) gives "JB_ID=0 and CND_ID=2", because the condition branch overwrites the job
        /// branch.
        /// </summary>
        private string CreateFilterString( UInt16 jobID = 0, UInt16 conditionID = 0 )
        {
            string filter = null;

            if ( jobID != 0 )
            {
                filter = string.Format( "JB_ID={0}", jobID );
            }

            if ( conditionID != 0 )
            {
                filter = string.Format( "JB_ID={0} and CND_ID={1}", jobID, conditionID );
            }

            return filter;
        }

        #endregion Private Methods
    }
}
