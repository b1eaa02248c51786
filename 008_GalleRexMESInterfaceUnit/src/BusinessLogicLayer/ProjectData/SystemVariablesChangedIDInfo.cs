/*
 * Records pairs of old and new system variable IDs (the initial pattern numbers cached on the PC)
 * on top of the shared ID-change bookkeeping in ChangedIDInfo, and looks up the new ID for an old
 * one. Add wraps both IDs in SystemVariablesReferenceIDInfo keys before storing them. GetNewID
 * searches with a key built the same way and, on a hit, copies the matched new ID into a field
 * that NewSystemVariableID exposes, so callers must check GetNewID's result before reading that
 * property.
 */
namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    using System.Collections.Generic;
    /// <summary>
    /// ID変更を管理するクラスの派生クラスです。
    /// PC内にキャッシュされている初期パターンNO（システム変数テーブルのシステム変数ID）
    /// </summary>
    internal class SystemVariablesChangedIDInfo : ChangedIDInfo
    {
        /// <summary>
        /// Holds only the last successful lookup; it starts at 0 and keeps its previous value when
        /// GetNewID fails.
        /// </summary>
        private ushort m_newSystemVariableID;

        /// <summary>
        /// 新しいシステム変数ID
        /// </summary>
        public ushort NewSystemVariableID { get { return m_newSystemVariableID; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SystemVariablesChangedIDInfo()
            : base()
        { }

        /// <summary>
        /// 新しいIDと古いIDを保管する場所を生成します
        /// </summary>
        /// <param name="nowSystemVariableID">存在するシステム変数ID</param>
        /// <param name="newSystemVariableID">新しく生成するシステム変数ID</param>
        public void Add(ushort nowSystemVariableID, ushort newSystemVariableID)
        {
            Add(new SystemVariablesReferenceIDInfo(nowSystemVariableID), new SystemVariablesReferenceIDInfo(newSystemVariableID));
        }


        /// <summary>
        /// 指定した古いシステム変数IDから、新しいシステム変数IDを取得します。
        /// </summary>
        /// <param name="systemVariableID">古いシステム変数ID</param>
        /// <returns>結果(true:成功  false:失敗)新しいシステム変数IDは取得可能です。</returns>
        public bool GetNewID(ushort systemVariableID)
        {
            SystemVariablesReferenceIDInfo searchID = new SystemVariablesReferenceIDInfo(systemVariableID);
            bool result = Search(searchID);
            if (result)
            {
                m_newSystemVariableID = ((SystemVariablesReferenceIDInfo)NewID).SystemVariableID;
            }
            return result;
        }

        /// <summary>
        /// 検索が見つかった場合のアイテムを返します。
        /// </summary>
        /// <param name="infos">検索結果</param>
        /// <returns>検索結果変更リスト</returns>
        public static SystemVariablesChangedIDInfo GetSystemVariablesChangedIDInfo(List<ChangedIDInfo> infos)
        {
            SystemVariablesChangedIDInfo retChangedInfo = null;

            // Returns the first SystemVariablesChangedIDInfo in list order, or null when the list
            // holds none of that type.
            foreach (ChangedIDInfo item in infos)
            {
                if (item is SystemVariablesChangedIDInfo)
                {
                    retChangedInfo = (SystemVariablesChangedIDInfo)item;
                    break;
                }
            }

            return retChangedInfo;
        }
    }
}
