/*
 * Keeps pairs of old and new field IDs within a table, using the base ChangedIDInfo to store and
 * search them. Add stores the current (table, field) key against the new one; GetNewID searches
 * for a key and, when found, copies the new field ID into NewFieldID. GetFieldsChangedIDInfo picks
 * the instance of this type out of a list of mixed ChangedIDInfo objects.
 */
using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// 項目変更IDの参照情報のデータキャッシュ
    /// </summary>
    internal class FieldsChangedIDInfo : ChangedIDInfo
    {
        /// <summary>
        /// 新しい項目ID
        /// </summary>
        private ushort m_newFieldID;

        /// <summary>
        /// 新しい項目IDのプロパティ
        /// </summary>
        public ushort NewFieldID
        {
            // This holds the result of the last successful GetNewID; a failed lookup leaves the
            // earlier value in place.
            get
            {
                return m_newFieldID;
            }
        }

        /// <summary>
        /// 項目変更ID構造体コンストラクタ
        /// </summary>
        public FieldsChangedIDInfo()
        {
        }

        /// <summary>
        /// データの登録
        /// </summary>
        /// <param name="tableID">テーブルID</param>
        /// <param name="nowFieldID">現状の項目ID</param>
        /// <param name="newFieldID">新しい項目ID</param>
        public void Add(ushort tableID, ushort nowFieldID, ushort newFieldID)
        {
            // Both keys share tableID, so only the field ID is remapped; Add(3, 10, 12) maps field
            // 10 of table 3 to field 12.
            Add(new FieldsReferenceIDInfo(tableID, nowFieldID), new FieldsReferenceIDInfo(tableID, newFieldID));
        }

        /// <summary>
        /// 新しいIDを取得する
        /// </summary>
        /// <param name="tableID">テーブルID</param>
        /// <param name="fieldID">項目ID</param>
        /// <returns>取得有無</returns>
        public bool GetNewID(ushort tableID, ushort fieldID)
        {
            FieldsReferenceIDInfo search = new FieldsReferenceIDInfo(tableID, fieldID);
            bool result = Search(search);
            if (result)
            {
                // After Add(3, 10, 12), GetNewID(3, 10) returns true and sets NewFieldID to 12;
                // GetNewID(3, 11) returns false.
                this.m_newFieldID = ((FieldsReferenceIDInfo)NewID).FieldID;
            }
            return result;
        }

        /// <summary>
        /// リストから項目変更IDの参照情報のデータキャッシュを取得する
        /// </summary>
        /// <param name="infos">汎用データ参照情報のリスト</param>
        /// <returns>項目変更IDの参照情報のデータキャッシュ(データなしの場合はnullを返却)</returns>
        public static FieldsChangedIDInfo GetFieldsChangedIDInfo(List<ChangedIDInfo> infos)
        {
            FieldsChangedIDInfo result = null;
            // The first matching entry wins and later ones are ignored; an empty list, or one
            // without this type, returns null, and a null list throws in foreach.
            foreach (ChangedIDInfo info in infos)
            {
                if (info is FieldsChangedIDInfo)
                {
                    result = (FieldsChangedIDInfo)info;
                    break;
                }
            }
            return result;
        }
    }
}
