using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.DBBuffer
{
  /// <summary>
  /// DBバッファ設定ダイアログクラス
  /// </summary>
  public class DBBufferEditor
  {
    /// <summary>
    /// DBバッファ設定ダイアログオーナー
    /// </summary>
    private ContainerControl m_owner;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="owner">DBバッファ設定ダイアログオーナー</param>
    public DBBufferEditor(ContainerControl owner)
    {
      m_owner = owner;
    }

    /// <summary>
    /// DBバッファ設定ダイアログを表示する。
    /// </summary>
    /// <param name="order">バッファ順番</param>
    /// <returns>OKボタンがクリックの場合、Trueが戻る。それ以外の場合、Falseが戻る。</returns>
    public bool Edit(ushort order)
    {
      bool result = false;
      using (DBBufferSettingForm formDbBuf = new DBBufferSettingForm())
      {
        formDbBuf.Order = order;
        // When the owner is not inside a DialogForm, no validation keys are passed and the dialog
        // keeps its own default list.
        if (m_owner.TopLevelControl is DialogForm)
        {
          DialogForm owner = (DialogForm)m_owner.TopLevelControl;
          // The dialog's key list is a copy of the owner's list, so the page keys appended below
          // stay in the dialog's list only.
          formDbBuf.GetFormKeyList = owner.GetFormKeyList.GetRange(0, owner.GetFormKeyList.Count);
          foreach (PageControl page in owner.GetPageControlList())
          {
            formDbBuf.GetFormKeyList.AddRange(page.GetErrorFromData());
          }
        }

        // Only an OK result counts as an edit; any other result returns false.
        DialogResult dr = formDbBuf.ShowDialogEx(m_owner);

        if (DialogResult.OK == dr)
        {
          result = true;
        }
      }

      return result;
    }
  }
}
