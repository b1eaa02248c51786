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
                    // This hands over a copy of the dialog's list, so the AddRange below leaves the
                    // dialog's own list as it was.
                    form.GetFormKeyList = dialog.GetFormKeyList.GetRange(0, dialog.GetFormKeyList.Count);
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
