/*
 * Holds the carry-over values for the predefined-control dialog: the target job ID, the routine
 * type and the display row of the return destination. ActionEditor copies them into an
 * ActionPredefinedForm before showing it and reads them back afterward.
 */
namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// 定義済み制御の開く画面を定義済み制御からの引き継ぎ情報を格納するメンバーを持つクラス
    /// </summary>
    public class ActionPredefinedInfo
    {
        //------------

        /// <summary>
        /// 初期化
        /// </summary>
        public ActionPredefinedInfo()
        {
            // All three start at zero, and ActionEditor copies them into the form unchanged, so a
            // fresh instance hands the form zeros.
            InitialJobID = 0;
            InitialRoutineType = 0;
            InitialActionRowIndex = 0;
        }

        //------------

        /// <summary>
        /// 定義済み制御設定の引継ぎ：遷移する定義済み制御設定:ジョブID
        /// </summary>
        public ushort InitialJobID
        { get; set; }

        /// <summary>
        /// 定義済み制御設定の引継ぎ：遷移する定義済み制御設定:ルーチン区分
        /// </summary>
        public ushort InitialRoutineType
        { get; set; } 

        /// <summary>
        /// 定義済み制御設定の引継ぎ：戻り先設定の表示位置
        /// </summary>
        public int InitialActionRowIndex
        { get; set; }

    }
}
