/*
 * Holds pairs of old and new field IDs within a table and finds the replacement for a given field.
 * Add stores each pair through the base ChangedIDInfo as two FieldsReferenceIDInfo keys that share
 * the table ID. GetNewID searches for the table and field pair and, on a hit, copies the new field
 * ID into NewFieldID. The static finder picks this kind of entry out of a mixed list of
 * ChangedIDInfo objects.
 */
using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// テーブル【FLD】の変更されたIDの情報
    /// </summary>
    /// <remarks>テーブル【FLD】変更されたIDの情報管理のクラスです。</remarks>
    class FieldsChangedIDInfo : ChangedIDInfo
    {
        /// <summary>新しいフィールドID</summary>
        private ushort m_newFieldID;

        /// <summary>
        /// 変更後のフィールドID
        /// </summary>
        public ushort NewFieldID
        {
            get { return m_newFieldID; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FieldsChangedIDInfo()
        {
        }

        /// <summary>
        /// 変更前後のIDを追加する
        /// </summary>
        /// <param name="tableID">テーブルID</param>
        /// <param name="nowFieldID">現在のフィールドID</param>
        /// <param name="newFieldID">変更後のフィールドID</param>
        public void Add(ushort tableID, ushort nowFieldID, ushort newFieldID)
        {
            // Both keys carry the same tableID, so an entry only moves a field within one table.
            // For example, Add(3, 10, 12) maps table 3 field 10 to table 3 field 12.
            base.Add(
                new FieldsReferenceIDInfo(tableID, nowFieldID),
                new FieldsReferenceIDInfo(tableID, newFieldID));
        }

        /// <summary>
        /// 新しいIDを取得する
        /// </summary>
        /// <param name="tableID">検索対象のテーブルID</param>
        /// <param name="fieldID">検索対象のフィールドID</param>
        /// <returns>新しいID（存在しない場合はfalse） </returns>
        public bool GetNewID(ushort tableID, ushort fieldID)
        {
            //検索用のオブジェクトを作る
            FieldsReferenceIDInfo searchID = new FieldsReferenceIDInfo(tableID, fieldID);

            //新しいIDを返す
            bool hasNewID = Search(searchID);
            // On a miss NewFieldID keeps the value from the previous hit, so callers must check
            // the return value before reading it.
            if (hasNewID)
            {
                m_newFieldID = ((FieldsReferenceIDInfo)NewID).FieldID;
            }

            return hasNewID;
        }

        /// <summary>
        /// 変更前変更後の情報を取得する
        /// </summary>
        /// <param name="infos">変更前変更後の情報リスト</param>
        /// <returns>変更前変更後の変更情報を返す</returns>
        public static FieldsChangedIDInfo GetFieldsChangedIDInfo(List<ChangedIDInfo> infos)
        {
            // Returns the first FieldsChangedIDInfo in list order, or null when there is none.
            FieldsChangedIDInfo targetChangeInfo = null;

            //参照先の情報を取得する
            foreach (var info in infos)
            {
                //情報がFieldsChangedIDInfoのオブジェクトか調べる
                if (info is FieldsChangedIDInfo)
                {
                    //対象の参照先が見つかった
                    targetChangeInfo = (FieldsChangedIDInfo)info;
                    break;
                }
            }

            return targetChangeInfo;
        }
    }
}
