using System.ComponentModel;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>
    /// IPAddressControl の IPText の確定前イベント情報を経由するためのイベントデータ
    /// </summary>
    public class IPAddressControlIPTextValidatingEventArgs : CancelEventArgs
    {
        /// <summary>
        /// 確定前のIPアドレス文字列（キャンセル時はこの値に戻す）
        /// </summary>
        public string PrevIPText { get; set; }

        /// <summary>
        /// 確定しようとしているIPアドレス文字列
        /// </summary>
        public string NextIPText { get; set; }
    }
}
