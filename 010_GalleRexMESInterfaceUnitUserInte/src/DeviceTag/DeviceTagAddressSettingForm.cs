using System;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using RM = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources;
using RO = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.ResourcesForRALLEVIK;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.DeviceTag
{
  /// <summary>
  /// デバイスタグアドレス設定フォームクラスです。
  /// </summary>
  public partial class DeviceTagAddressSettingForm : DialogForm
  {
    #region フィールド（プライベート変数）

    /// <summary>
    /// ページコントロール
    /// </summary>
    private UserControl m_rallevikControl;

    /// <summary>
    /// ページコントロール
    /// </summary>
    public UserControl rallevikControl
    {
      set
      {
        // Only a setter exists. Set this before the form loads, because the Load handler places
        // this control into the panel.
        m_rallevikControl = value;
      }
    }

    #endregion

    #region コンストラクタ
    /// <summary>
    /// デバイスタグアドレス設定フォームクラスのコンストラクタです。
    /// </summary>
    public DeviceTagAddressSettingForm()
    {
      InitializeComponent();
      // This runs after InitializeComponent because it needs the OK and Cancel buttons to exist.
      Initialize();
    }

    /// <summary>
    /// デバイスタグアドレス設定フォームの初期設定を行います。
    /// </summary>
    private void Initialize()
    {
      // Enter presses OK and Esc presses Cancel. The designer gives each button a DialogResult, so
      // a modal caller gets OK or Cancel back.
      this.AcceptButton = m_buttonOK;
      this.CancelButton = m_buttonCancel;
    }

    #endregion

    #region 公開メソッド

    /// <summary>
    /// リソースのロード。
    /// </summary>
    public override void LoadResource()
    {
      // 自フォームのDesigner内で作成したコントロール
      System.Resources.ResourceManager manager = RM.ResourceManager;
      ResourceHelper.LoadResource(manager, this);
      System.Resources.ResourceManager managerForRALLEVIK = RO.ResourceManager;
      // The RALLEVIK resources are applied after the common ones. The title and button texts are then
      // set explicitly below, so those assignments have the final say.
      ResourceHelper.LoadResource(managerForRALLEVIK, this);

      // タイトル
      this.Text = RO.DeviceTagAddressSetthingForm_Text;

      // キャンセルボタン
      m_buttonCancel.Text = RO.DeviceTagAddressSetthingForm_m_buttonCancel_Text;

      //OKボタン
      m_buttonOK.Text = RO.DeviceTagAddressSetthingForm_m_buttonOK_Text;
    }

    #endregion

    #region イベント

    /// <summary>
    /// デバイスタグアドレス設定フォームのロードイベントハンドラです。
    /// </summary>
    /// <param name="sender">イベント発生元</param>
    /// <param name="e">イベントデータを格納しているEventArgs</param>
    private void LoadDeviceTagAddressSettingForm(object sender, EventArgs e)
    {
      // リソースロード
      this.LoadResource();

      // パネル設定
      m_panelControl.Controls.Clear();
      // The panel is cleared first, so loading the form again never stacks a second copy of the
      // hosted control.
      m_panelControl.Controls.Add(m_rallevikControl);
    }

    /// <summary>
    /// デバイスタグアドレス設定フォームの遷移完了イベントハンドラです。
    /// </summary>
    /// <param name="sender">イベント発生元</param>
    /// <param name="e">イベントデータを格納しているEventArgs</param>
    private void PageClosedDeviceTagAddressSettingForm(object sender, EventArgs e)
    {
      // A button's DialogResult is assigned to the form before its Click handler runs, so closing
      // here keeps OK or Cancel as the dialog result.
      this.Close();
    }

    /// <summary>
    /// キャンセルボタン押下。
    /// </summary>
    /// <param name="sender">イベント発生元</param>
    /// <param name="e">イベントデータを格納しているEventArgs</param>
    private void ClickButtonCancel(object sender, EventArgs e)
    {
      PageClosedDeviceTagAddressSettingForm(this, e);
    }

    /// <summary>
    /// OKボタン押下。
    /// </summary>
    /// <param name="sender">イベント発生元</param>
    /// <param name="e">イベントデータを格納しているEventArgs</param>
    private void ClickButtonOK(object sender, EventArgs e)
    {
      // OK commits nothing here; OK and Cancel differ only by the DialogResult their button set.
      PageClosedDeviceTagAddressSettingForm(this, e);
    }

    #endregion

    #region Disposeメソッド オーバーライド

    /// <summary>
    /// 使用されているリソースに後処理を実行します。
    /// </summary>
    /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false</param>
    protected override void Dispose(bool disposing)
    {
      // components stays null when the designer added no components.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion
  }
}
