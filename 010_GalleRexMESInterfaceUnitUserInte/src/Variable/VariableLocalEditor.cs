using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Variable
{
    /// <summary>
    /// ローカル変数を更新するクラス
    /// </summary>
    public class VariableLocalEditor
    {
        // 呼び出し側のオーナー
        // 呼び出し側がFormならDialogが表示され、UserControlならForm内のTabPageを切り替える。
        private ContainerControl m_owner;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="owner">呼び出し側</param>
        public VariableLocalEditor(ContainerControl owner)
        {
            // The owner decides both how the form is shown and whether dialog key lists are
            // collected.
            m_owner = owner;
        }

        /// <summary>
        /// ローカル変数を追加する
        /// </summary>
        /// <returns>UIで、追加(OK)されたか</returns>
        public bool Add()
        {
            // 返り値
            bool retFlg = false;

            // 長寿命コントロールだがUIの為パフォーマンスは考慮しない。
            using (VariableSettingForm vsf = new VariableSettingForm())
            {
                // （デバイスフォームでVALUEリストを作成するため）追加開始のIDを登録しておく
                vsf.Order = 1; // 既存変数の先頭

                // 変数画面のオーナがDialogの場合
                if (m_owner.TopLevelControl is DialogForm)
                {
                    // オーナのDialogから表示面情報を取得
                    DialogForm owner_df = (DialogForm)m_owner.TopLevelControl;
                    // The key list is a copy of the owner dialog's, so the AddRange below does not
                    // add entries to the dialog's own list.
                    vsf.GetFormKeyList = owner_df.GetFormKeyList.GetRange(0, owner_df.GetFormKeyList.Count);
                    // Each page's error keys are added so the variable form can check names
                    // against the whole dialog. This is skipped when the owner is not inside a
                    // DialogForm.
                    foreach (PageControl pc in owner_df.GetPageControlList())
                    {
                        vsf.GetFormKeyList.AddRange(pc.GetErrorFromData());
                    }
                }

                // Dialog表示
                DialogResult result = vsf.ShowDialogEx(m_owner);

                // Only OK counts as an add. Any other result returns false.
                if (DialogResult.OK == result)
                {
                    // ローカル変数が作成されたことを返す
                    retFlg = true;
                }
            }

            return retFlg;
        }
    }
}
