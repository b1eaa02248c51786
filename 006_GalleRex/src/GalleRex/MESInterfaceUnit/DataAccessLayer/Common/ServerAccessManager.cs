/*
 * Decides which ServerAccessor serves a database access request, reusing the current one when the
 * request matches and it is still connected, otherwise creating a new one and keeping the previous
 * as PastAccessor. It also holds an abort flag and a progress value for callers to set and read,
 * and Initialize clears all of this state and calls Parser.initial.
 */
using System;
using GalleRex.MESInterfaceUnit.CommonLayer;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ServerAccess;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Common
{
    internal class ServerAccessManager
    {
        #region プロパティ

        internal bool IsAbort { get; set; }
        internal ushort Progress { get; set; }
        internal ServerAccessor CurrentAccessor { get; set; }
        internal ServerAccessor PastAccessor { get; set; }

        #endregion

        // 下流処理完了通知時の、データベースサーバへのアクセス終了メソッド
        internal ushort CompleteDBServerAccess(ref ServerAccessHelper helper)
        {
            // 今回は何もしない
            return 0;
        }


         /// <summary>
         /// データベースサーバへのアクセス要求に対し、使用するServerAccessorを決定する。
         /// 接続中で同一のアクセス情報であれば現在のものを再利用し、それ以外は新規に生成する。
         /// </summary>
         /// <param name="helper">サーバアクセス情報</param>
         /// <param name="accessor">ServerAccessプロパティをもつクラスオブジェクト</param>
         /// <returns>処理結果</returns>
        internal ushort RequestDBServerAccess(ref ServerAccessHelper helper, out ServerAccessor accessor)
        {
            // Reuse needs all three conditions; a disconnected accessor with identical access info
            // is replaced.
            if (CurrentAccessor != null && helper.Equals(CurrentAccessor.Helper) && ConnectStatus.CONNECT == CurrentAccessor.MeslibStatus)
            {
                accessor = CurrentAccessor;
                // The reused accessor's timeout overrides the caller's value, and the caller sees
                // it through ref.
                helper.ServerTimeout = CurrentAccessor.DBAccessTimeout;
                accessor.Helper = helper;
            }
            else
            {
                accessor = new ServerAccessor(ref helper);
                // PastAccessor only changes when a current accessor existed, so the first request
                // leaves it unchanged.
                if (CurrentAccessor != null)
                    PastAccessor = CurrentAccessor;
                CurrentAccessor = accessor;
            }

            return 0;
        }

        internal ushort GetProgress()
        {
            return this.Progress;
        }

        internal ushort AbortProcess()
        {
            // This only sets the flag.
            IsAbort = true;
            return 0;
        }

        internal ushort Initialize()
        {
            CurrentAccessor = null;
            PastAccessor = null;
            IsAbort = false;
            Progress = 0;
            Parser.initial();

            return 0;
        }

    }


}
