using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// ユニット定義プロジェクトファイル ジョブテーブル
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct UnitJob
    {
        /// <summary>
        /// ジョブID
        /// </summary>
        internal byte jobID;

        /// <summary>
        /// プログラマブル機器通知の要否
        /// </summary>
        internal byte handShake;

        /// <summary>
        /// トリガバッファリング指定
        /// </summary>
        internal byte triggerBuffering;

        /// <summary>
        /// データベースバッファリング指定
        /// </summary>
        internal byte DBBuffering;

        /// <summary>
        /// 処理失敗時挙動（ジョブ前処理）
        /// </summary>
        internal byte failedPreBehavior;

        /// <summary>
        /// 処理失敗時挙動（ジョブ本処理）
        /// </summary>
        internal byte failedMainBehavior;

        /// <summary>
        /// データベースバッファリング時挙動
        /// </summary>
        internal byte DBBufferingBehavior;

        /// <summary>
        /// アクション数
        /// </summary>
        internal byte actionNum;
        
        /// <summary>
        /// データ格納トリガ数
        /// </summary>
        internal byte triggerNum;
        
        /// <summary>
        /// ジョブ前処理トリガ数
        /// </summary>
        internal byte preTriggerNum;

        /// <summary>
        /// CPUアクセス方式
        /// </summary>
        internal byte CPUAccessType;

        /// <summary>
        /// 最大試行回数
        /// </summary>
        internal byte failedNotice;

        /// <summary>
        /// ジョブ本処理中断時挙動
        /// </summary>
        internal byte interruptedMainBehavior;

        /// <summary>
        /// パディング(最大試行回数より上位を16bit目までパディング1に割り当てる。)
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1 * 2 + 1)]
        byte[] padding1;

        /// <summary>
        /// トリガ間隔(単位:ミリセック)
        /// </summary>
        internal UInt32 triggerInterval;
    }
}
