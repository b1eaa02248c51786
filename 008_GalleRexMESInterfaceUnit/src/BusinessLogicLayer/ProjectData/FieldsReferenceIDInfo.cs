/*
 * Holds a reference to one field of one table. The two IDs are kept in the base array, the table
 * ID at index 0 and the field ID at index 1. Static helpers pick these references out of a mixed
 * ReferenceIDInfo list and can remove duplicates.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    internal class FieldsReferenceIDInfo : ReferenceIDInfo
    {
        /// <summary>
        /// Only the four-argument constructor sets this, so with the other constructors it stays 0.
        /// </summary>
        private UInt16 m_tableTypeCode;

        public UInt16 TableID
        {
            get
            {
                return m_referenceIDInfo[0];
            }
        }

        public UInt16 FieldID
        {
            get
            {
                return m_referenceIDInfo[1];
            }
        }

        public UInt16 TableTypeCode
        {
            get
            {
                return m_tableTypeCode;
            }
        }

        public FieldsReferenceIDInfo(UInt16 tableID, UInt16 fieldID)
            :
            base(new UInt16[] { tableID, fieldID })
        {
        }

        public FieldsReferenceIDInfo(UInt16 tableID, UInt16 fieldID, string columnName)
            :
            base(new UInt16[] { tableID, fieldID }, columnName)
        {
        }

        public FieldsReferenceIDInfo(UInt16 tableID, UInt16 fieldID, string columnName, UInt16 tableTypeCode)
            :
            base(new UInt16[] { tableID, fieldID }, columnName)
        {
            m_tableTypeCode = tableTypeCode;
        }

        /// <summary>
        /// Keeps the items whose runtime type is FieldsReferenceIDInfo, in their input order, and
        /// drops other ReferenceIDInfo types.
        /// </summary>
        public static List<FieldsReferenceIDInfo> GetList(List<ReferenceIDInfo> infos)
        {
            List<FieldsReferenceIDInfo> lists = new List<FieldsReferenceIDInfo>();

            foreach (ReferenceIDInfo referenceIDinfo in infos)
            {
                if (referenceIDinfo is FieldsReferenceIDInfo)
                {
                    lists.Add((FieldsReferenceIDInfo)referenceIDinfo);
                }
            }

            return lists;
        }

        /// <summary>
        /// Filters first, then removes duplicates with ReferenceIDInfoComparer. The cast in the
        /// loop cannot fail, because only FieldsReferenceIDInfo items reach Distinct.
        /// </summary>
        public static List<FieldsReferenceIDInfo> GetDistinctList(List<ReferenceIDInfo> infos)
        {
            List<ReferenceIDInfo> lists = GetList(infos).ToList<ReferenceIDInfo>();
            IEnumerable<ReferenceIDInfo> distinctLists = lists.Distinct<ReferenceIDInfo>(new ReferenceIDInfoComparer());
            List<FieldsReferenceIDInfo> rets = new List<FieldsReferenceIDInfo>();

            foreach (FieldsReferenceIDInfo fieldReferenceInfo in distinctLists)
            {
                rets.Add(fieldReferenceInfo);
            }

            return rets;
        }
    }
}
