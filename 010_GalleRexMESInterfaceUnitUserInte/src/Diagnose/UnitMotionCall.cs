/*
 * Opens the unit diagnosis dialog for a given owner. A static field carries the device-monitor
 * motion state from one opening to the next, so the state survives across UnitMotionCall
 * instances.
 */
using System.Windows.Forms;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    /// <summary>
    /// ユニット動作確認（デバイスモニタ/モーション）呼出クラス。
    /// </summary>
    public class UnitMotionCall
    {
        /// <summary>
        /// 画面の最後に閉じた際のデバイスモニタ モーション動作状態を保持する
        /// </summary>
        /// <remarks>
        /// initialize trueはプログラム起動時にデバッグ画面をモーション動作ONで表示させるためのもの
        /// </remarks>
        private static bool m_lastMonitorState = true;

        private ContainerControl m_owner;

        /// <summary>
        /// ユニット動作確認クラスのコンストラクタ
        /// </summary>
        /// <param name="owner">親コントロール</param>
        public UnitMotionCall(ContainerControl owner)
        {
            m_owner = owner;
        }

        public void DiagnoseUnit()
        {
            // The using block disposes the form only after its final monitor state has been copied
            // back into the static field.
            using (DiagnoseMainForm form = new DiagnoseMainForm())
            {
                // Restores the state saved when the previous dialog closed. On the first call in a
                // process it is true.
                form.InitialMonitorState = m_lastMonitorState;
                form.ConnectionReconnected = false; // pageが切り替わるたびにpageごとにFalseにしていたのをここで一括設定
                form.ShowDiagnoseForm(m_owner);

                // モーション生成状態を保持する
                m_lastMonitorState = form.LastMonitorState;
            }
        }
    }
}
