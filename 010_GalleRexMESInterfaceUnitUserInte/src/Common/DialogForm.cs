using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>
    /// ユーザインターフェースレイヤーのダイアログの基底クラス
    /// </summary>
    public class DialogForm : Form
    {
        /// <summary>ShowDialogExで表示中のダイアログ</summary>
        private static readonly List<DialogForm> m_shownDialogForms = new List<DialogForm>();

        /// <summary>キー項目のリスト</summary>
        private List<PageControl.FormKeys> m_formKeyList = new List<PageControl.FormKeys>();

        /// <summary>
        /// フォームのリソース適用
        /// </summary>
        public virtual void LoadResource()
        {
            ResourceHelper.LoadResource(Properties.Resources.ResourceManager, this);
        }

        /// <summary>
        /// ダイアログオープン時のフォーム状態設定を行います
        /// </summary>
        public virtual void LoadForm()
        {
        }

        /// <summary>
        /// ダイアログが持つページのリストを取得する
        /// </summary>
        /// <returns>ページのリスト</returns>
        public virtual List<PageControl> GetPageControlList()
        {
            return new List<PageControl>();
        }

        /// <summary>
        /// 重複チェックに用いるキー項目のリストを取得・設定する
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual List<PageControl.FormKeys> GetFormKeyList
        {
            get
            {
                return m_formKeyList;
            }
            set
            {
                m_formKeyList = value;
            }
        }

        /// <summary>
        /// このダイアログがメッセージボックスを表示するか
        /// </summary>
        protected virtual bool IsShownMsgBox()
        {
            return true;
        }

        /// <summary>
        /// LoadFormを行ってからモーダルで表示する
        /// </summary>
        /// <param name="owner">オーナー</param>
        /// <returns>ダイアログ結果</returns>
        public DialogResult ShowDialogEx(IWin32Window owner)
        {
            LoadForm();
            m_shownDialogForms.Add(this);
            try
            {
                return ShowDialog(owner);
            }
            finally
            {
                m_shownDialogForms.Remove(this);
            }
        }

        /// <summary>
        /// ShowDialogExで表示中のダイアログを取得する
        /// </summary>
        /// <returns>表示中のダイアログ</returns>
        public static DialogForm[] GetShownDialogForms()
        {
            return m_shownDialogForms.ToArray();
        }
    }
}
