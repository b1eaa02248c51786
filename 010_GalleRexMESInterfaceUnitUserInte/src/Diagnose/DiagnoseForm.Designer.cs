using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    /// <summary>
    /// フォーム：診断画面（拡張フォーム）の基底部分
    /// </summary>
    public partial class DiagnoseForm : DialogForm
    {
        /// <summary>
        /// 入室退室処理を実装したコントロール
        /// </summary>
        private IPageControl m_Page;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DiagnoseForm()
        {
            this.Load += new System.EventHandler(this.DiagnoseFormLoad);
            this.Shown += new System.EventHandler(this.DiagnoseFormShown);
            // DiagnoseFormClosing is wired by the forms that have no closing handler of their own:
            // run before such a handler, it disposed the page that handler then leaves.
        }

        /// <summary>
        /// 共通コネクションの再接続を行ったかを取得、設定します。
        /// </summary>
        public bool ConnectionReconnected { get; set; }

        /// <summary>
        /// ページの情報を読み込み（接続失敗時は再接続を確認し）、読み込めた場合にモーダルで表示します。
        /// </summary>
        /// <param name="owner">オーナー</param>
        /// <returns>ダイアログ結果</returns>
        public DialogResult ShowDiagnoseForm(ContainerControl owner)
        {
            DialogResult result = DialogResult.Cancel;
            DiagnosePage page = (DiagnosePage)this.m_Page;
            page.CommonConnectionReconnected = this.ConnectionReconnected;
            if (page.LoadPageData(owner))
            {
                result = this.ShowDialogEx(owner);
            }
            this.ConnectionReconnected = page.CommonConnectionReconnected;
            return result;
        }
    }
}
