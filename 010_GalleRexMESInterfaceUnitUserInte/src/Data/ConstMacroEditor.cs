/*
 * Shows the constant-macro settings dialog modally over the owner given at construction. The
 * dialog is preloaded with the data, the flag and the category. It hands back the dialog's
 * selected data only when the dialog closes with OK.
 */
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using ErrKey = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.PageControl.FormKeys;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data
{
  /// <summary>
  /// 定マクロ設定ダイアログクラス
  /// </summary>
  public class ConstMacroEditor : PageControl
  {
    /// <summary>
    /// 定マクロ設定ダイアログオーナー
    /// </summary>
    private ContainerControl m_owner;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="owner">定マクロ設定ダイアログオーナー</param>
    public ConstMacroEditor(ContainerControl owner)
    {
      m_owner = owner;
    }

    /// <summary>
    /// 定マクロ設定ダイアログを表示する。
    /// </summary>
    /// <param name="initialData">データ情報</param>
    /// <param name="disableMacroSetting">
    /// 選択された定マクロを選択可能かどうか。trueの場合は編集を可能とする
    /// </param>
    /// <param name="category">データカテゴリ
    /// </param>
    /// <returns>定マクロ情報</returns>
    public Data Edit(Data initialData, bool disableMacroSetting, DataTreeCategory category)
    {
      // Stays null unless the dialog closes with OK.
      Data result = null;
      using (ConstMacroSettingForm dialog = new ConstMacroSettingForm())
      {
        // All three inputs are set before ShowDialogEx, so the dialog has them when it opens.
        dialog.SelectedData = initialData;
        dialog.DisableMacroSetting = disableMacroSetting;
        dialog.Category = category;

        DialogResult dr = dialog.ShowDialogEx(m_owner);

        if (DialogResult.OK == dr)
        {
          // Read inside the using block, before the dialog is disposed.
          result = dialog.SelectedData;
        }
      }

      return result;
    }
  }
}
