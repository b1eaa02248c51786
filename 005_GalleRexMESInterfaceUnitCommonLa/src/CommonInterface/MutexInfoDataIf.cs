/*
 * Public entry point to MutexInfoData: it stores and reads this tool's mutex slot id and asks
 * whether another instance holds one of the other slots. SetMutexId should be called before
 * CheckExistOtherTool, which reads the id back to skip its own slot.
 */
using GalleRex.MESInterfaceUnit.CommonLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer.Process;

namespace GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface
{
    /// <summary>
    /// ミューテックス情報を取得/設定を行うクラス
    /// </summary>
    public static class MutexInfoDataIf
    {
        /// <summary>
        /// Mutexid情報を設定します。
        /// </summary>
        /// <param name="mutexid">mutexid情報</param>
        public static void SetMutexId(int mutexid)
        {
            MutexInfoData.SetMutexIdInfo(mutexid);
        }

        /// <summary>
        /// MutexId情報取得
        /// </summary>
        public static int GetMutexId()
        {
            int mutexid = MutexInfoData.GetMutexIdInfo();
            return mutexid;
        }
        /// <summary>
        /// 相手ツールの起動をチェック
        /// </summary>
        public static bool CheckExistOtherTool()
        {
            bool BuildDataFileExist = MutexInfoData.CheckExistOtherTool();
            return BuildDataFileExist;
        }
    }
}
