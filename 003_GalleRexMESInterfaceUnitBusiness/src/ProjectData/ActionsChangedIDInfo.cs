/*
 * Specializes ChangedIDInfo for actions, where each recorded change maps an old action reference
 * to a new one under the same job and routine type. GetNewID must be called before NewActionID is
 * read, because the property holds only the result of the last successful lookup. A failed lookup
 * leaves the earlier value in place.
 */
using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    internal class ActionsChangedIDInfo : ChangedIDInfo
    {
        public ushort NewActionID
        {
            get { return m_newActionID; }
        }

        private ushort m_newActionID;

        public ActionsChangedIDInfo()
            : base()
        {

        }

        public void Add(ushort jobID, ushort routineTypeCode, ushort nowActionID, ushort newActionID)
        {
            // Both references share jobID and routineTypeCode, so only the action ID differs
            // between them.
            Add(new ActionsReferenceIDInfo(jobID, routineTypeCode, nowActionID)
                , new ActionsReferenceIDInfo(jobID, routineTypeCode, newActionID));
        }

        public bool GetNewID(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            ActionsReferenceIDInfo targ = new ActionsReferenceIDInfo(jobID, routineTypeCode, actionID);

            bool ret = Search(targ);
            if (ret == true)
            {
                m_newActionID = ((ActionsReferenceIDInfo)NewID).ActionID;
            }

            return ret;
        }

        /// <summary>
        /// Returns the first ActionsChangedIDInfo found in the list, or null when there is none; a
        /// null list throws in foreach.
        /// </summary>
        public static ActionsChangedIDInfo GetActionChangedIDInfo(List<ChangedIDInfo> infos)
        {
            ActionsChangedIDInfo ret = null;

            foreach (ChangedIDInfo info in infos)
            {
                if (info is ActionsChangedIDInfo)
                {
                    ret = (ActionsChangedIDInfo)info;
                    break;
                }
            }

            return ret;
        }
    }
}
