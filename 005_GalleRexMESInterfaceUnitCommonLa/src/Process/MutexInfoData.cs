/*
 * Detects other running instances of the tool through five named mutexes, one for each slot an
 * instance can take. Each instance records its slot with SetMutexIdInfo. CheckExistOtherTool then
 * tries to take every other slot's mutex without waiting and counts the ones it cannot get.
 * s_mutexid and _mutex are static, so they are shared by the whole process.
 */
using System.Data.Odbc;
using System.Diagnostics;
using GalleRex.MESInterfaceUnit.CommonLayer.Common;

using System.Threading;

namespace GalleRex.MESInterfaceUnit.CommonLayer.Process
{
    /// <summary>
    /// ミューテックスに関する情報を管理するクラス。
    /// </summary>
    internal static class MutexInfoData
    {
        const ushort CanRunningToolMax = 5;             //ツールを最大起動できる数が5個
        private static Mutex[] _mutex;
        internal static int s_mutexid = 0;
           
        /// <summary>
        /// mutexidを設定します。
        /// </summary>
        /// <param name="mutexid">mutexid情報</param>
        internal static void SetMutexIdInfo(int mutexid)
        {
            s_mutexid = mutexid;
        }

        /// <summary>
        /// MutexIdを取得します。
        /// </summary>
        /// <returns>mutexid</returns>
        internal static int GetMutexIdInfo()
        {
            return s_mutexid;
        }


       
        /// <summary>
        /// 他にツールが起動しているかを調べる
        /// </summary>
        internal static bool CheckExistOtherTool()
        {            
            bool  ExistTool = false;

            //起動可能数分のMutexを作る
            _mutex = new Mutex[CanRunningToolMax];
            for (int i = 0; i < CanRunningToolMax; i++)
            {
                // Named mutexes are system-wide, so every process opens the same objects
                // mesiftool0 to mesiftool4. Passing false means creating them takes no lock. Each
                // call replaces the _mutex array.
                _mutex[i] = new Mutex(false, "mesiftool" + i);
            }

           int mutexid = MESInterfaceUnit.CommonLayer.CommonInterface.MutexInfoDataIf.GetMutexId();

           int LockId = 0;       //ロック開始位置
           int LockCnt = 0;      //他ロックCount取得

           for (LockId = 0; LockId < CanRunningToolMax; LockId++)
            {
                // Only this instance's own slot is skipped. A mutex id outside 0 to 4 skips none,
                // and then all five slots are tested.
                if( LockId != mutexid){    //自分以外
                try{   
              
                    // A zero timeout makes this a test that does not block. Success means no one
                    // else holds the slot, and the mutex is released at once so the slot stays
                    // free.
                    if (_mutex[LockId].WaitOne( 0, false ))    
                    {
                        // 関数を閉じる前に、ミューテックスの所有権を放棄する。
                        _mutex[LockId].ReleaseMutex();
                    }
                    else
                    {   //他でロックされているので起動している
                        // Any single held slot is enough: the result is true once LockCnt reaches
                        // 1.
                        LockCnt++;
                    }
                }                
                catch (AbandonedMutexException)
                {
                   // An abandoned mutex is acquired by this thread, so it is released; the loop
                   // then goes on, and later slots are still checked.
                   _mutex[LockId].ReleaseMutex();
                }
                }
            }

           // 他にツールが動いているか
           if (LockCnt >= 1)
           {
               ExistTool = true;
           }

           return ExistTool;
        }

       
    }

}
