using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Variable
{
    /// <summary>
    /// グローバル変数エディタクラス。
    /// </summary>
    public class VariableGlobalEditor
    {
        /// <summary>
        /// 呼び出し親のコントロール
        /// </summary>
        private ContainerControl m_owner = null;

        /// <summary>
        /// グローバル変数エディタクラスのコンストラクタ。
        /// </summary>
        /// <param name="owner">親のコントロール。</param>
        public VariableGlobalEditor(ContainerControl owner)
        {
            m_owner = owner;
        }

        /// <summary>
        /// グローバル変数追加。
        /// </summary>
        public bool Add()
        {
            bool result = false;
            using (VariableSettingForm form = new VariableSettingForm())
            {
                form.Order = 2;

                // Form keys are gathered only when the editor is hosted inside a DialogForm; any
                // other top-level control leaves GetFormKeyList unset on the setting form.
                if (m_owner.TopLevelControl is DialogForm)
                {
                    DialogForm dialog = (DialogForm)(m_owner.TopLevelControl);
                    // This hands over the dialog's list itself, so the AddRange below also grows
                    // the list the dialog returned, with each page's error data appended.
                    form.GetFormKeyList = dialog.GetFormKeyList;
                    foreach (PageControl page in dialog.GetPageControlList())
                    {
                        form.GetFormKeyList.AddRange(page.GetErrorFromData());
                    }
                }

                // Only an OK close counts as an edit; Cancel or closing the window returns false.
                if (DialogResult.OK == form.ShowDialogEx(m_owner))
                {
                    //編集した
                    result = true;
                }
            }
            return result;
        }
    }
}
