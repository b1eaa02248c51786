/*
 * Wraps one docked project-select control in a fixed-size dialog and passes its Accept and Cancel
 * buttons, label type and selections through to the caller. LoadForm loads display text, sets the
 * title from LabelType, then starts the page. Closing, whether from the window or from the
 * control's PageClosed event, asks the control whether the page may be left. If it may, the page
 * result becomes the DialogResult; otherwise the close is cancelled.
 */
using System;
using System.Windows.Forms;
using System.Resources;



using GalleRex.MESInterfaceUnit.CommonLayer;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.LabelImport
{
    /// <summary>
    /// ユーザーインターフェース階層ダイアログフォームクラス
    /// </summary>
    public partial class LabelImportProjectSelectForm : DialogForm
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LabelImportProjectSelectForm()
        {
            // The control is created inside InitializeComponent, so this must run before its
            // buttons are read on the next lines.
            InitializeComponent();
            this.AcceptButton = m_labelImportProjectSelectControl.AcceptButton;
            this.CancelButton = m_labelImportProjectSelectControl.CancelButton;
        }

        #region privateメソッド
        
        /// <summary>
        /// フォーム固有のリソースを初期化処理を行います。
        /// </summary>
        private void InitializeResource()
        {
            // A LabelType of 0 gives the global-label title, and any other value gives the
            // device-comment title. The value is read from the control, so it must be set before
            // LoadForm.
            if (this.LabelType == 0)
            {
                this.Text = Properties.Resources.LabelImportProjectSelectForm_m_globallabel_Text;
            }
            else
            {
                this.Text = Properties.Resources.LabelImportProjectSelectForm_m_devicecomment_Text;
            }
        }
        #endregion

        #region publicメソッド

        /// <summary>
        /// 対話型フォーム生成に伴って呼び出される処理です。
        /// </summary>
        /// 
        /// <remarks>
        /// LoadResourceメソッドで表示内容の初期化を行い、ページを開始します。
        /// </remarks>
        public override void LoadForm()
        {
            this.LoadResource();
            // This runs after LoadResource, so the title it sets is the last value written to Text
            // here.
            this.InitializeResource();

            // Starts the page with no data passed in.
            this.m_labelImportProjectSelectControl.EnterPage(null);
        }

        /// <summary>
        /// 表示名称(メッセージ・文言・GUI部品の見た目)の初期化を行います。
        /// すべての表示名称の初期化は、LoadResourceメソッドで行います。
        /// </summary>
        public override void LoadResource()
        {
            ResourceManager resources = Properties.Resources.ResourceManager;
            ResourceHelper.LoadResource(resources, this);
        }
        #endregion

    
        /// <summary>
        /// 対話型フォームクローズ処理
        /// </summary>
        /// 
        /// <remarks>
        /// ページの結果によってDialogResultを設定し、キャンセル時はページを破棄する
        /// コントロールのCanLeavePageメソッドの条件次第でキャンセルも可
        /// </remarks>
        private void FormClosingLabelImportProjectSelectForm(object sender, FormClosingEventArgs e)
        {
            // If the control refuses to leave the page, the else branch cancels the close and the
            // dialog stays open.
            bool isBack = this.m_labelImportProjectSelectControl.CanLeavePage(null);
            if(isBack)
            {
                this.m_labelImportProjectSelectControl.LeavePage(null);
                // Only PageResult.OK gives DialogResult.OK. Every other page result becomes
                // Cancel.
                if (PageResult.OK == this.m_labelImportProjectSelectControl.PageResult)
                {
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.DialogResult = DialogResult.Cancel;
                }

                // Only on Cancel are the control's handler removed, the control disposed and its
                // field set to null. On OK the control is kept, so its selection can still be read
                // through the properties below.
                if (DialogResult.Cancel == this.DialogResult) 
                {
                    {
                        m_labelImportProjectSelectControl.PageClosed -= PageClosedLabelImportProjectSelectForm;
                        m_labelImportProjectSelectControl.Dispose();
                        m_labelImportProjectSelectControl = null;
                        this.FormClosing -= FormClosingLabelImportProjectSelectForm;
                    }
                }
            }
            else
            {
                e.Cancel = true;
            }
        }
        
        /// <summary>
        /// 対話型フォームクローズ処理
        /// </summary>
        /// <remarks>
        /// ウィンドウを破棄する
        /// </remarks>
        private void PageClosedLabelImportProjectSelectForm(object sender, EventArgs e)
        {
            // Close raises FormClosing, so a close started by the page still goes through the
            // CanLeavePage check.
            this.Close();
        }

        /// <summary>
        /// ラベルタイプ
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        public ushort LabelType
        {
            get
            {
                // The form keeps no copy of this value. Reads and writes go straight to the
                // control, as the other properties do.
                return this.m_labelImportProjectSelectControl.LabelType;
            }
            set
            {
                this.m_labelImportProjectSelectControl.LabelType = value;
            }
        }
        
        /// <summary>
        /// 選択されたアクセス先デバイスのID
        /// </summary>
        public ushort SelectAccessDeviceID
        {
            get
            {
                return this.m_labelImportProjectSelectControl.SelectAccessDeviceID;
            }
        }

        /// <summary>
        /// 選択されたアクセス先デバイスのコメント
        /// </summary>
        public string SelectAccessDeviceName
        {
            get
            {
                return this.m_labelImportProjectSelectControl.SelectAccessDeviceName;
            }
        }
        
        /// <summary>
        /// 選択されたグローバルラベルのファイルパス
        /// </summary>
        public string SelectGlobalLabelPath
        {
            get
            {
                return this.m_labelImportProjectSelectControl.SelectGlobalLabelPath;
            }
        }


    }
}
