/*
 * A base page control whose subclasses override ChangeTable, FlushChildData and LoadChildData,
 * while a parent assigns the three delegate fields as callbacks. The protected Do methods invoke
 * each callback only when it has been assigned, so an unset one is silently skipped.
 */
using System.Windows.Forms;

using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    public class ActionDBComChildControl : PageControl
    {
        public ActionDBComChildControl()
        {
        }

        public ActionCommon.FlushData FlushData;
        public ActionCommon.UpdateSQL UpdateSQL;      
        public ActionCommon.LoadData LoadData;

        /// <summary>
        /// The base version does nothing and ignores tableID unless a subclass overrides it.
        /// </summary>
        public virtual void ChangeTable(ushort tableID)
        {
        }

		public virtual void FlushChildData()
        {
        }

        protected void DoFlushData()
        {
            if (null != FlushData)
            {
                FlushData();
            }
        }

        protected void DoUpdateSQL()
        {
            if (null != UpdateSQL)
            {
                UpdateSQL();
            }
        }

		public virtual void LoadChildData()
        {
        }

        protected void DoLoadData()
        {
            if (null != LoadData)
            {
                LoadData();
            }
        }
    }
}
