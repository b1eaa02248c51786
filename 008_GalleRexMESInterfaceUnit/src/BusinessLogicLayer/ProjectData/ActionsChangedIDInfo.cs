/*
 * Records remapped action IDs, with each action keyed by job ID, routine type code and action ID,
 * and stores the mappings in the base class dictionary. GetNewID looks up the current key and, on
 * a hit, copies the new action ID into NewActionID, so that property is only meaningful after
 * GetNewID returns true.
 */
using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// 再採番した「ID管理-動作」情報から、変換前と変換後の情報を保管するクラス
    /// </summary>
    class ActionsChangedIDInfo : ChangedIDInfo
    {
        private ushort m_newActionID;
        /// <summary>
        /// Holds the result of the last successful GetNewID; a failed lookup leaves it unchanged,
        /// and it is 0 before any hit.
        /// </summary>
        public ushort NewActionID { get { return m_newActionID; } }

        public ActionsChangedIDInfo()
        {
        }

        public void Add(ushort jobID, ushort routineTypeCode, ushort nowActionID, 
            ushort newActionID)
        {
            // The old and new keys share the job and routine type code and differ only in the
            // action ID. Adding a current key that equals an existing one throws, because
            // Dictionary.Add does not allow duplicate keys.
            Add(new ActionsReferenceIDInfo(jobID, routineTypeCode, nowActionID), 
                new ActionsReferenceIDInfo(jobID, routineTypeCode, newActionID));
        }

        /// <summary>
        /// 変換後のIDを取得する
        /// </summary>
        public bool GetNewID(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            bool rc = false;

            // 動作IDの変換情報をDictionaryから検索する
            ActionsReferenceIDInfo tmpInfo =
                new ActionsReferenceIDInfo(jobID, routineTypeCode, actionID);
            rc = Search(tmpInfo);
            if (rc)
            {
                // 変換情報が見つかった場合、新IDを保管する
                m_newActionID = ((ActionsReferenceIDInfo)NewID).ActionID;
            }
            return rc;
        }

        /// <summary>
        /// ActionsChangedIDInfoを取得する
        /// </summary>
        public static ActionsChangedIDInfo GetActionChangedIDInfo(List<ChangedIDInfo> infos)
        {
            // Returns the first matching entry in list order, or null when there is none; a null
            // list throws in the foreach.
            ActionsChangedIDInfo rc = null;

            foreach (ChangedIDInfo tmpInfo in infos)
            {
                // 動作IDに対する変換情報の場合
                if (tmpInfo is ActionsChangedIDInfo)
                {
                    // 変換情報を返却する
                    rc = (ActionsChangedIDInfo)tmpInfo;
                    break;
                }
            }

            return rc;
        }
    }
}
