/*
 * Hosts one page control in a fixed-size dialog and turns that control's page lifecycle into
 * dialog behavior. Callers set the pass-through properties, call LoadForm to localize the title
 * and enter the page, and read GetSelectedData once the dialog has closed. Every property reads
 * and writes the embedded control, so the form keeps no state of its own. Closing goes through the
 * control's CanLeavePage check, whether it starts from the control's PageClosed event or from the
 * window itself.
 */
namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.LabelImport {
    using System.Collections.Generic;
    using System.Resources;
    using System.Windows.Forms;

    using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
    using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

    /// <summary>
    /// グローバルラベル・デバイスコメントインポート選択データ選択画面
    /// </summary>
    public partial class LabelImportDataSelectForm : DialogForm {

        /// <summary>
        /// Initializes a new instance of the <see cref="LabelImportDataSelectForm"/> class.
        /// </summary>
        public LabelImportDataSelectForm() {
            this.InitializeComponent();
            // The control's buttons are cast to IButtonControl so that Enter and Esc in the dialog
            // press them. The cast throws if the control returns an object that does not implement
            // that interface.
            this.AcceptButton = (IButtonControl)this.m_LabelImportDataSelectControl.AcceptButton;
            this.CancelButton = (IButtonControl)this.m_LabelImportDataSelectControl.CancelButton;
        }
        #region 言語切替
        /// <summary>
        /// リソースデータの読み込みを行います。
        /// </summary>
        public override void LoadResource() {
            System.Resources.ResourceManager resources = Resources.ResourceManager;
            ResourceHelper.LoadResource(resources, this);
        }
        #endregion

        /// <summary>
        /// 閉じるボタン押下時の処理
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">e</param>
        private void FormClosingLabelImportDataSelectForm(object sender, FormClosingEventArgs e) {
            // A null PageData is passed because a window close carries no page reason. If
            // CanLeavePage returns false, setting e.Cancel keeps the dialog open.
            if (this.m_LabelImportDataSelectControl.CanLeavePage(null)) {
                this.m_LabelImportDataSelectControl.LeavePage(null);
                // Only PageResult.OK maps to DialogResult.OK. Any other result, including None,
                // gives DialogResult.Cancel to whoever reads the dialog result.
                this.DialogResult = (PageResult.OK == this.m_LabelImportDataSelectControl.PageResult) ? DialogResult.OK : DialogResult.Cancel;
            } else
                e.Cancel = true;
        }

        /// <summary>
        /// ページ遷移完了イベント処理
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">e</param>
        private void PageClosedLabelImportDataSelectForm(object sender, System.EventArgs e) {
            // Closing raises FormClosing, so a page close reported by the control still passes the
            // CanLeavePage check before the dialog goes away.
            this.Close();
        }

        /// <summary>
        /// ロード関数
        /// </summary>
        public override void LoadForm() {
            // LoadResource runs first and InitializeResource second, so the title chosen by label
            // type is the last value assigned to Text here. The control's EnterPage runs only
            // after both.
            this.LoadResource();
            this.InitializeResource();
            this.m_LabelImportDataSelectControl.EnterPage(null);
        }

        /// <summary>
        /// ラベル種別がグローバルラベルの場合はグローバルラベル用、
        /// それ以外の場合はデバイスコメント用のタイトルが表示される。
        /// </summary>
        private void InitializeResource() {
            // Only a LabelType of 0 selects the global label title. A value of 1, or any other
            // value, gives the device comment title.
            this.Text = (LabelType == 0) ? Resources.LabelImportDataSelectForm_m_globallabel_Text : Resources.LabelImportDataSelectForm_m_devicecomment_Text;
        }

        /// <summary>
        /// 選択データ取得
        /// </summary>
        /// <returns>選択データ</returns>
        public System.Collections.Generic.IList<LabelImportGxw3DataInfo> GetSelectedData() {
            // The form adds no filtering and simply returns what the control reports as selected.
            return m_LabelImportDataSelectControl.GetSelectedData();
        }

        /// <summary>
        /// グローバルラベルリスト
        /// </summary>
        public List<LabelImportGxw3DataInfo> GlobalLabelList {
            // The form only forwards to the control's property, and no field here holds the list.
            get { return this.m_LabelImportDataSelectControl.GlobalLabelList; }
            set { this.m_LabelImportDataSelectControl.GlobalLabelList = value; }
        }

        /// <summary>
        /// アクセスデバイス名
        /// </summary>
        public string AccessDeviceName {
            get { return this.m_LabelImportDataSelectControl.AccessDeviceName; }
            set { this.m_LabelImportDataSelectControl.AccessDeviceName = value; }
        }

        /// <summary>
        /// GXW3プロジェクトパス名
        /// </summary>
        public string GXW3ProjectPath {
            get { return this.m_LabelImportDataSelectControl.GXW3ProjectPath; }
            set { this.m_LabelImportDataSelectControl.GXW3ProjectPath = value; }
        }
        /// <summary>
        /// アクセスデバイス（要素）テーブル
        /// </summary>
        public System.Data.DataTable blTableElement {
            get { return this.m_LabelImportDataSelectControl.blTableElement; }
            set { this.m_LabelImportDataSelectControl.blTableElement = value; }
        }

        /// <summary>
        /// アクセスデバイスID
        /// </summary>
        public ushort AccessDeviceID {
            get { return this.m_LabelImportDataSelectControl.AccessDeviceID; }
            set { this.m_LabelImportDataSelectControl.AccessDeviceID = value; }
        }

        /// <summary>
        /// デバイスタグID
        /// </summary>
        public ushort DeviceTagID {
            get { return this.m_LabelImportDataSelectControl.DeviceTagID; }
            set { this.m_LabelImportDataSelectControl.DeviceTagID = value; }
        }

        /// <summary>
        /// ラベル種別
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        public ushort LabelType {
            // The DefaultValue attribute of 0 only informs designers and serializers. The actual
            // value always comes from the control.
            get { return this.m_LabelImportDataSelectControl.LabelType; }
            set { this.m_LabelImportDataSelectControl.LabelType = value; }
        }
    }
}
