/*
 * Keeps pairs of old and new local variable IDs in the ChangedIDInfo base, each ID wrapped in a
 * LocalVariablesReferenceIDInfo. GetNewID looks up an old ID and, on a match, copies the paired ID
 * into NewLocalVariableID, so callers call it first and read the property after. The static helper
 * picks this type's entry out of a list that mixes several kinds of change info.
 */
using System;
using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// ローカル変数のID繋ぎかえ情報クラス
    /// </summary>
    internal class LocalVariablesChangedIDInfo : ChangedIDInfo
    {
        /// <summary>
        /// 繋ぎ変え先のローカル変数ID
        /// </summary>
        private ushort m_newLocalVariableID;
        /// <summary>
        /// 繋ぎ変え先のローカル変数IDを取得する
        /// </summary>
        public ushort NewLocalVariableID {
            get { return m_newLocalVariableID; } 
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LocalVariablesChangedIDInfo()
        {

        }
        /// <summary>
        /// 追加する。
        /// </summary>
        /// <param name="nowLocalVariableID">現在のローカル変数ID</param>
        /// <param name="newLocalVariableID">新しいローカル変数ID</param>
        public void Add(ushort nowLocalVariableID,ushort newLocalVariableID)
        {
            base.Add(new LocalVariablesReferenceIDInfo(nowLocalVariableID),new LocalVariablesReferenceIDInfo(newLocalVariableID));
        }

        /// <summary>
        /// 指定したローカル変数IDに対応するIDを取得する。
        /// </summary>
        /// <param name="localVariableID">ローカル変数ID</param>
        /// <returns>見つかったならtrue</returns>
        public bool GetNewID(ushort localVariableID)
        {
            LocalVariablesReferenceIDInfo info1 = new LocalVariablesReferenceIDInfo(localVariableID);
            // After a successful Search, the matching new ID is taken from the base's NewID.
            Boolean result = base.Search(info1);
            if (result)
            {
                // On a miss the property is left alone, so it still holds the previous hit, or 0
                // if there was none.
                m_newLocalVariableID = ((LocalVariablesReferenceIDInfo)this.NewID).LocalVariableID;
            }
            return result;
        }

        /// <summary>
        /// 変更情報のリストよりローカル変数の繋ぎ変え情報を取得する。
        /// </summary>
        /// <param name="infos">繋ぎ変え情報</param>
        /// <returns>繋ぎ変え情報</returns>
        public static LocalVariablesChangedIDInfo GetLocalVariablesChangedIDInfo(List<ChangedIDInfo> infos)
        {
            LocalVariablesChangedIDInfo result = null;

            // Returns the first entry of this type and ignores later ones. An empty list, or one
            // without such an entry, gives null.
            foreach (ChangedIDInfo info in infos)
            {
                if (info is LocalVariablesChangedIDInfo)
                {
                    result = (LocalVariablesChangedIDInfo)info;
                    break;
                }
            }

            return result;
        }
    }

}
