/*
 * Provides a WinForms page for editing one logical connection target, identified by ID: the
 * connection method, the hub IP address and optional user-name/password authentication. EnterPage
 * starts a business-layer session for ID, loads its DataSet into the controls through DataToView
 * and keeps a snapshot of the loaded values. User edits set m_editing, while two ignore flags stop
 * the change handlers from reacting when the code itself sets the combo or the check box.
 * CanLeavePage always copies the controls back with ViewToData, then either validates and commits
 * (OK) or confirms and cancels (any other result). The connection test runs on a ProgressForm
 * worker, and a "no authentication" reply commits the snapshot with authentication switched off.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer;
using GalleRex.MESInterfaceUnit.DataAccessLayer;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose;
using BLInterface = GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Connection
{
    /// <summary>
    /// 接続先設定フォーム制御クラス
    /// </summary>
    public class ConnectionSettingControl : PageControl
    {        
        /// <summary>
        /// 表示結果
        /// </summary>
        private PageResult m_workPageResult;

        /// <summary>
        /// データセット
        /// </summary>
        private DataSet m_dataSet;
        
        /// <summary>
        /// 変更イベント無視(接続方式)
        /// </summary>
        private bool m_ignoreChangedConnectionMethod;

        /// <summary>
        /// 保持していた接続方式
        /// </summary>
        private ushort keepConnectionMethod = 2;

        /// <summary>
        /// 保持していたデータ種類区分
        /// </summary>
        private enum DataKind
        {
            /// <summary>
            /// Keys of keepConnectionData: EnterPage fills each one and CommitNoAuthentication
            /// reads each one back.
            /// </summary>
            IPAddress,
            UserName,
            Password
        }

        /// <summary>
        /// 保持していたデータ
        /// </summary>
        private Dictionary<DataKind, string> keepConnectionData = new Dictionary<DataKind,string>();

        /// <summary>
        /// 変更イベント無視(認証有無)
        /// </summary>
        private bool m_ignoreChangedUseAuth;

        /// <summary>
        /// 編集フラグ
        /// </summary>
        private bool m_editing;

        /// <summary>
        /// Child controls created and placed by InitializeComponent; components owns the IP tooltip
        /// and is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel m_panelSeparator;
        private System.Windows.Forms.Button m_buttonOK;
        private System.Windows.Forms.Button m_buttonCancel;
        private System.Windows.Forms.Label m_labelCaptionTarget;
        private CustomComboBox m_comboConnectionMethod;
        private System.Windows.Forms.GroupBox m_groupHub;
        private System.Windows.Forms.Label m_labelIPAddress;
        private IPAddressControl m_ipAddress;
        private System.Windows.Forms.Label m_labelCaptionAuth;
        private CustomCheckBox m_checkUseAuth;
        private System.Windows.Forms.Panel m_panelAuth;
        private System.Windows.Forms.Label m_labelUserName;
        private CustomTextBox m_textUserName;
        private System.Windows.Forms.Label m_labelPassword;
        private CustomTextBox m_textPassword;
        private System.Windows.Forms.Button m_buttonConnectionTest;
        private System.Windows.Forms.Button m_buttonUnitSearch;
        private GroupTitleLabel m_labelSectionAuth;
        private GroupTitleLabel m_labelSectionTarget;
        private System.Windows.Forms.ToolTip m_toolTipIPAddress;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConnectionSettingControl()
        {
            // InitializeComponent must run first, because Initialize assigns buttons, combo items
            // and MaxLength on the controls it creates.
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void Initialize()
        {
            this.AcceptButton = this.m_buttonOK;
            this.CancelButton = this.m_buttonCancel;

            // Every ConnectionsFormIF call in this class passes ID, so a caller must set the real
            // target ID after construction and before EnterPage.
            ID = 0;
            this.m_ignoreChangedConnectionMethod = false;
            this.m_ignoreChangedUseAuth = false;
            
            // The combo is filled before any data is shown, since SetConnectionMethod selects an
            // entry by value and needs the items to exist.
            ConnectionCommon.SetComboConnectionMethod(this.m_comboConnectionMethod);
            // Lengths come from the same item keys ("USR_NM", "PSW") that the text handlers later
            // check with ItemHelper.
            this.m_textUserName.MaxLength = ItemHelper.GetMaxLength("USR_NM");
            this.m_textPassword.MaxLength = ItemHelper.GetMaxLength("PSW");
            
            // Pairs each column name with the control that shows it; the names match the columns
            // DataToView reads and ViewToData writes.
            this.m_control = new List<ControlField>()
            {
                new ControlField("CNCT_TYP_CD", this.m_comboConnectionMethod),
                new ControlField("IP_ADDR", this.m_ipAddress),
                new ControlField("AUTH_FG", this.m_checkUseAuth),
                new ControlField("USR_NM", this.m_textUserName),
                new ControlField("PSW", this.m_textPassword)
            };
        }
            
        /// <summary>
        /// 画面リソース取得
        /// </summary>
        public override void LoadResource()
        {
            System.Resources.ResourceManager resource = Properties.Resources.ResourceManager;
            ResourceHelper.LoadResource(resource, this);
        }

        /// <summary>
        /// ページ表示(オーバーライド)
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        public override void EnterPage(PageData pageData)
        {
            DataSet ds;
            // Init for this ID comes before DataToView, whose GetData call reads data for the same
            // ID.
            BLInterface.ConnectionsFormIF.Init(this.ID,out ds);

            DataToView();
            // Cleared after loading so that the values just put into the controls do not count as
            // user edits.
            this.m_editing = false;

            // データ保持
            keepConnectionMethod = (ushort)m_comboConnectionMethod.SelectedValue;
            // Snapshot of the loaded values. CommitNoAuthentication writes these back rather than
            // the current control contents; for example, if the IP was changed from A to B before
            // a test that reports no authentication, A is what gets committed.
            keepConnectionData[DataKind.IPAddress] = m_ipAddress.IPText;
            keepConnectionData[DataKind.UserName] = m_textUserName.Text;
            keepConnectionData[DataKind.Password] = m_textPassword.Text;
        }

        /// <summary>
        /// データ表示(DataSet → View)
        /// </summary>
        private void DataToView()
        {            
            // GetData replaces m_dataSet each time; ViewToData and CommitNoAuthentication use this
            // field, so they work only after EnterPage has run at least once.
            BLInterface.ConnectionsFormIF.GetData(this.ID, out this.m_dataSet);
            DataTable connectionsInfoTable = this.m_dataSet.Tables[BLColumn.Connection.TableConnection];

            // Every row is shown in turn, so with several rows the last one stays visible; with no
            // rows the controls keep whatever they held before.
            foreach (DataRow connectionsInfoRow in connectionsInfoTable.Rows)
            {
                // Unboxing casts: the column must hold exactly a ushort (or a string for the text
                // columns); DBNull or another numeric type throws InvalidCastException.
                SetConnectionMethod((ushort)connectionsInfoRow["CNCT_TYP_CD"]);
                this.m_ipAddress.IPText = (string)connectionsInfoRow["IP_ADDR"];
                // SetUseAuth treats 1 as on and any other value as off.
                SetUseAuth((ushort)connectionsInfoRow["AUTH_FG"]);    
                this.m_textUserName.Text = (string)connectionsInfoRow["USR_NM"];   
                this.m_textPassword.Text = (string)connectionsInfoRow["PSW"];                    
            }           
        }

        /// <summary>
        /// データ更新(View → DataSet)
        /// </summary>
        private void ViewToData()
        {            
            // Writes the same control values into every row of the table and then hands the
            // DataSet to the business layer; nothing is committed until Commit is called.
            DataTable connectionsInfoTable = this.m_dataSet.Tables[BLColumn.Connection.TableConnection];

            foreach (DataRow connectionsInfoRow in connectionsInfoTable.Rows)
            {
                // Unboxing SelectedValue needs a selected item; with no selection the cast throws.
                connectionsInfoRow["CNCT_TYP_CD"] = (ushort)m_comboConnectionMethod.SelectedValue;
                connectionsInfoRow["IP_ADDR"] = this.m_ipAddress.IPText;
                connectionsInfoRow["AUTH_FG"] = GetUseAuth();
                connectionsInfoRow["USR_NM"] = this.m_textUserName.Text;
                connectionsInfoRow["PSW"] = this.m_textPassword.Text;
            }

            BLInterface.ConnectionsFormIF.SetData(this.ID, this.m_dataSet);
        }

        /// <summary>
        /// 接続方式設定
        /// </summary>
        /// <param name="connectionMethod">接続方式</param>
        private void SetConnectionMethod(ushort connectionMethod)
        {
            // Raised so that if setting SelectedValue fires SelectionChanging, the handler skips
            // its work instead of calling back into this method and marking the page edited.
            this.m_ignoreChangedConnectionMethod = true;
            this.m_comboConnectionMethod.SelectedValue = connectionMethod;
            // Direct disables the hub group (the IP entry); Hub or any other value enables it.
            if (Common.CommonDefine.ConnectionMethod.Direct == connectionMethod)
            {
                this.m_groupHub.Enabled = false;
            }
            else
            {
                this.m_groupHub.Enabled = true;
            }
            this.m_ignoreChangedConnectionMethod = false;
        }
        /// <summary>
        /// 認証有無を設定
        /// </summary>
        /// <param name="value">設定値</param>
        private void SetUseAuth(ushort value)
        {
            // Assigning Checked raises CheckedChanged when the value changes; this flag makes that
            // handler return at once.
            this.m_ignoreChangedUseAuth = true;
            // Example: 1 gives a checked box with the user/password panel enabled; 0 or any other
            // value gives an unchecked box with the panel disabled.
            if (1 == value)
            {
                this.m_checkUseAuth.Checked = true;
                this.m_panelAuth.Enabled = true;
            }
            else
            {
                this.m_checkUseAuth.Checked = false;
                this.m_panelAuth.Enabled = false;
            }
            this.m_ignoreChangedUseAuth = false;
        }

        /// <summary>
        /// 認証有無を取得
        /// </summary>
        /// <returns>認証有無</returns>
        private ushort GetUseAuth()
        {
            // Inverse of SetUseAuth: checked gives 1, unchecked gives 0, so a round trip keeps 1
            // and turns any other stored value into 0.
            ushort authMethod = 0;
            if (this.m_checkUseAuth.Checked)
            {
                authMethod = 1;
            }
            return authMethod;
        }

        /// <summary>
        /// ページ終了可否検査(オーバーライド)
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        /// <returns>判定(ture：終了可能／false：終了不可)</returns>
        public override bool CanLeavePage(PageData pageData)
        {
            // The balloon is hidden first so it does not stay over the error or confirmation
            // dialogs shown below.
            HideBalloon();
            bool result = true;

            // Runs for both outcomes, so the business layer receives the current control values
            // even on the cancel path, which then calls Cancel.
            ViewToData();

            // Set by the OK and Cancel buttons; any value other than OK, including None, takes the
            // cancel path.
            if (PageResult.OK == this.m_workPageResult)
            {
                result = CanLeavePageOK();
            }
            else
            {
                result = CanLeavePageCancel();
            }
            
            if (!result)
            {
                // A refused leave clears the working result so that a stale OK or Cancel is not
                // carried into the next attempt.
                this.m_workPageResult = PageResult.None;
            }
       
            return result;
        }

        /// <summary>
        /// ページ終了可否検査[OK]
        /// </summary>
        /// <returns>判定(ture：終了可能／false：終了不可)</returns>
        private bool CanLeavePageOK()
        {
            bool result = true;

            // CheckSetting shows its own error message and moves focus, so a failure here only
            // needs to block leaving.
            bool ret = CheckSetting();
            if (!ret)
            {
                result = false;
            }
                       
            // チェックOKだったら、データを確定
            if (result)
            {
                // Commit and SetEntry run only after both the local IP check and the
                // business-layer CheckConnection have passed.
                BLInterface.ConnectionsFormIF.Commit(this.ID, this.m_dataSet);

                ConnectionHelper.SetEntry(this.ID, true);
            }

            return result;
        }

        /// <summary>
        /// 接続設定チェック
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool CheckSetting()
        {
            bool result = true;
            DataSet es;
            
            // The local IP check runs first; CheckConnection is reached only when it passes, and
            // it checks the data already handed over by ViewToData, so both callers run ViewToData
            // before this.
            if (!CheckIPAdress(out es))
            {
                Common.MessageHelper.ShowError(this, es, string.Empty);
                this.m_ipAddress.Focus();
                result = false;
            }
            else if (!BLInterface.ConnectionsFormIF.CheckConnection(this.ID, out es))
            {
                Common.MessageHelper.ShowError(this, es, "接続先設定不可");
                result = false;
            }

            if (!result)
            {
                // On either failure es holds the error set, which SetFocus uses after the
                // IP-specific Focus call above.
                SetFocus(es);
            }

            return result;
        }

        /// <summary>
        /// IPアドレスのﾁｪｯｸ
        /// </summary>
        /// <param name="es">メッセージセット(エラー時)</param>
        /// <returns>ﾁｪｯｸ結果</returns>
        private bool CheckIPAdress(out DataSet es)
        {
            bool result = true;
            es = null;
            // Only Hub mode checks the address; Direct or any other method returns true with es
            // left null, so in Direct mode a blank IP passes.
            if (Common.CommonDefine.ConnectionMethod.Hub == (ushort)this.m_comboConnectionMethod.SelectedValue)
            {
                string ipAddress = this.m_ipAddress.IPText;
                // Blank gives ERRCODE_20810. A non-blank address that fails the "CH1_IP_ADDRESS"
                // item check gives ERRCODE_20801.
                if (IPAddressControl.IsBlank(ipAddress))
                {
                    // 未入力エラー
                    es = MessageHelper.MakeErrorSet(MessageDefine.ERRCODE_20810);
                    result = false;
                }
                else if (!ItemHelper.CheckEdited("CH1_IP_ADDRESS", ipAddress))
                {
                    // 入力値エラー
                    es = MessageHelper.MakeErrorSet(MessageDefine.ERRCODE_20801);
                    result = false;
                }
            }            
            return result;
        }

        /// <summary>
        /// ページ終了可否検査[キャンセル]
        /// </summary>
        /// <returns>判定(ture：終了可能／false：終了不可)</returns>
        private bool CanLeavePageCancel()
        {
            bool result = true;

            // 変更有りの場合は確認
            bool editing = IsEditing();
            // The confirmation appears only when m_editing is set; an unedited page cancels
            // without asking.
            if (editing)
            {
                string message = Properties.Messages.ConnectionSettingControl_ConfirmCancel;
                // Button2 (Cancel) is passed as the default button; any answer other than OK keeps
                // the page open.
                DialogResult dr = Common.MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                if (DialogResult.OK != dr)
                {
                    result = false;
                }
            }

            // チェックOKだったら、データをキャンセル
            if (result)
            {
                // The business-layer session is discarded only when leaving is allowed.
                BLInterface.ConnectionsFormIF.Cancel();
            }

            return result;
        }

        /// <summary>
        /// ページ退出
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        public override void LeavePage(PageData pageData)
        {
            // Publishes the working result chosen by the buttons as this page's outcome.
            this.PageResult = this.m_workPageResult;            
        }
        
        /// <summary>
        /// 編集の有無を調べる
        /// </summary>
        /// <returns>true:編集あり/false:編集なし</returns>
        public override bool IsEditing()
        {
            // True after any user edit since the last EnterPage; the connection test keeps the
            // flag as it was around its automatic check-box change.
            return this.m_editing;            
        }

        /// <summary>
        /// OKボタンクリック
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void ClickButtonOK(object sender, EventArgs e)
        {
            // Recorded before closing is requested, since CanLeavePage branches on this value and
            // LeavePage publishes it.
            this.m_workPageResult = PageResult.OK;
            OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// キャンセルボタンクリック
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void ClickButtonCancel(object sender, EventArgs e)
        {
            this.m_workPageResult = PageResult.Cancel;
            OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// 接続方式コンボボックス選択中処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void SelectionChangingComboBoxConnectionMethod(object sender, CustomComboBoxSelectionChangingEventArgs e)
        {
            // Runs only for user changes. SetConnectionMethod raises the ignore flag itself, so
            // applying the new value does not re-enter this handler.
            if (!this.m_ignoreChangedConnectionMethod)
            {
                ushort connectionMethod = (ushort)e.NextSelectedValue;
                SetConnectionMethod(connectionMethod);
                this.m_editing = true;
            }
        }

        /// <summary>
        /// IPアドレス検証文字列取得後処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void IPTextValidatingIPAddress(object sender, IPAddressControlIPTextValidatingEventArgs e)
        {
            // Each of the three branches marks the page edited. e.Cancel is never set, so an
            // invalid address stays in the control and is rejected later by CheckIPAdress, but
            // only in Hub mode.
            if (IPAddressControl.IsBlank(e.NextIPText))
            {
                this.m_toolTipIPAddress.SetToolTip(this.m_ipAddress, string.Empty);

                this.m_ipAddress.RemoveBalloon(this.m_toolTipIPAddress);
                this.m_editing = true;
            }
            else if (!IPAddressControl.CheckIPAddress(e.NextIPText))
            {
                // The error set exists only while the balloon is being set, and both balloon
                // helpers receive the same set and caption.
                using (DataSet ds = MessageHelper.MakeErrorSet(MessageDefine.ERRCODE_20801, 0, 0, string.Empty))
                {
                    string caption = Properties.Resources.AccessServerSettingControl_m_toolTipIpAddress_Title;

                    MessageHelper.SetBalloon(this.m_ipAddress, this.m_toolTipIPAddress, ds, caption);
                    MessageHelper.SetBalloonToIpAddress(this.m_ipAddress, this.m_toolTipIPAddress, ds, caption);
                }
                this.m_editing = true;
            }
            else
            {
                this.m_toolTipIPAddress.SetToolTip(this.m_ipAddress, string.Empty);

                this.m_ipAddress.RemoveBalloon(this.m_toolTipIPAddress);
                this.m_editing = true;
            }
        }

        /// <summary>
        /// 認証有無CheckedChanged処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void CheckedChangedCheckBoxUseAuthentication(object sender, EventArgs e)
        {
            // The new state is routed through SetUseAuth so the auth panel is enabled or disabled
            // with the box. SetUseAuth's own Checked assignment is ignored because it raises the
            // ignore flag.
            if (!this.m_ignoreChangedUseAuth)
            {
                if (this.m_checkUseAuth.Checked)
                {
                    SetUseAuth(1);
                }
                else
                {
                    SetUseAuth(0);
                }
                this.m_editing = true;
            }
        }


        /// <summary>
        /// ユーザー名テキスト変更中処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void TextChangingTextBoxUserName(object sender, CustomTextBoxTextChangingEventArgs e)
        {
            // Per-keystroke check: text the "USR_NM" item rules reject is refused. Edits are
            // counted only in the validating handler.
            bool result = ItemHelper.CheckEditing("USR_NM", e.NextText);
            if (!result)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// ユーザー名テキスト検証後処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void TextValidatingTextBoxUserName(object sender, CustomTextBoxTextValidatingEventArgs e)
        {
            // Final check on validation: a failure cancels validation, and only a passing value
            // marks the page edited.
            bool result = ItemHelper.CheckEdited("USR_NM", e.NextText);
            if (!result)
            {
                e.Cancel = true;
            }
            else
            {
                this.m_editing = true;
            }
        }

        /// <summary>
        /// パスワードテキスト変更中処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void TextChangingTextBoxPassword(object sender, CustomTextBoxTextChangingEventArgs e)
        {
            // Same keystroke check as the user name, using the "PSW" item rules.
            bool result = ItemHelper.CheckEditing("PSW", e.NextText);
            if (!result)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// パスワードテキスト検証後処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void TextValidatingTextBoxPassword(object sender, CustomTextBoxTextValidatingEventArgs e)
        {
            // Same validation as the user name, using the "PSW" item rules.
            bool result = ItemHelper.CheckEdited("PSW", e.NextText);
            if (!result)
            {
                e.Cancel = true;
            }
            else
            {
                this.m_editing = true;
            }
        }

        /// <summary>
        /// 接続テストボタンクリック
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void ClickButtonConnectionTest(object sender, EventArgs e)
        {
            // The balloon is hidden so it does not cover the progress or result dialogs.
            HideBalloon();

            TestConnection();
        }

        /// <summary>
        /// 接続テスト
        /// </summary>
        private void TestConnection()
        {
            // データ更新
            ViewToData();

            // 接続チェック
            bool ret = CheckSetting();
            // The business-layer test reads the data handed over by ViewToData, so it runs only
            // after that and after CheckSetting passes.
            if (ret)
            {                                
                // 接続テスト
                DoTestConnection();
            }
        }

        /// <summary>
        /// 接続テスト
        /// </summary>
        private void DoTestConnection()
        {
            bool result = false;
            DataSet es = null;
            
            // ShowDialog is modal and returns after the worker finishes. The ID travels in
            // Argument, and the worker sends back Result as object[]{bool, DataSet}, which is
            // unpacked below.
            using (ProgressForm form = new ProgressForm())
            {
                form.Text = Properties.Resources.BaseForm_Text;
                form.Caption = Properties.Messages.ConnectionSettingControl_Test_Executing;
                form.Argument = new object[] { this.ID };
                form.DoWork += new DoWorkEventHandler(this.DoWorkTestConnection);
                form.ShowDialog(this);

                object[] argument_result = (object[])form.Result;
                result = (bool)argument_result[0];
                es = (DataSet)argument_result[1];
            }


            // 結果表示
            ushort connectionMethod = (ushort)this.m_comboConnectionMethod.SelectedValue;
            // On success the message depends on the method: a fixed text for Direct, and otherwise
            // a text with the current IP formatted in.
            if (result)
            {
                // 接続成功
                string message;
                if (Common.CommonDefine.ConnectionMethod.Direct == connectionMethod)
                {
                    message = Properties.Messages.ConnectionSettingControl_TestSucceeded_Direct;                    
                    Common.MessageHelper.ShowInformation(this, message);
                }
                else
                {
                    message = string.Format(Properties.Messages.ConnectionSettingControl_TestSucceeded_Hub, this.m_ipAddress.IPText);
                    Common.MessageHelper.ShowInformation(this, message);
                }

            }
            else
            {
                // 接続失敗 or 認証なし
                bool ret = ErrorInfo.IsUnitNothingAuthentication(es);
                // The unit answered that it has no authentication.
                if (ret)
                {
                    // 認証なしの場合
                    string gotoMessage = Properties.Messages.OnlineCommon_Nothing_Authentication;
                    Common.MessageHelper.ShowInformation(this, gotoMessage);

                    // Clearing the box raises CheckedChanged, which disables the auth panel and
                    // sets m_editing. The saved flag is restored afterwards so this automatic
                    // change is not counted as a user edit.
                    bool keepEditing = this.m_editing;
                    this.m_checkUseAuth.Checked = false;
                    // 認証なし接続確定
                    CommitNoAuthentication();
                    this.m_editing = keepEditing;
                }
                else
                {
                    // 接続失敗の場合
                    if (Common.CommonDefine.ConnectionMethod.Direct == connectionMethod)
                    {
                        // Any other failure shows the error set with a method-specific caption;
                        // the Hub caption includes the IP.
                        string gotoMessage = Properties.Messages.ConnectionSettingControl_TestFailed_Direct;
                        Common.MessageHelper.ShowError(this, es, gotoMessage);
                    }
                    else
                    {
                        string gotoMessage = string.Format(Properties.Messages.ConnectionSettingControl_TestFailed_Hub, this.m_ipAddress.IPText);
                        Common.MessageHelper.ShowError(this, es, gotoMessage);
                    }
                }
            }
        }

        /// <summary>
        /// 接続テスト(スレッド実行)
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void DoWorkTestConnection(object sender, DoWorkEventArgs e)
        {
            // Worker code: it reads the ID only from the argument array and touches no controls.
            object[] argument = (object[])e.Argument;
            ushort id = (ushort)argument[0];
            DataSet es;
            bool result = BLInterface.ConnectionsFormIF.TestConnection(id,out es);
            // Result layout {bool, DataSet} must match the unpacking in DoTestConnection.
            e.Result = new object[] { result, es };
        }

        /// <summary>
        /// 認証情報なしでの確定
        /// </summary>
        private void CommitNoAuthentication()
        {
            // Writes the EnterPage snapshot with AUTH_FG forced to 0 into every row, then calls
            // SetData and Commit. The controls are not reloaded, so apart from the cleared check
            // box they keep their current contents.
            DataTable connectionsInfoTable = this.m_dataSet.Tables[BLColumn.Connection.TableConnection];

            foreach (DataRow connectionsInfoRow in connectionsInfoTable.Rows)
            {
                connectionsInfoRow["CNCT_TYP_CD"] = keepConnectionMethod;
                connectionsInfoRow["IP_ADDR"] = keepConnectionData[DataKind.IPAddress];
                // Cast to ushort so the column holds the same type that DataToView unboxes.
                connectionsInfoRow["AUTH_FG"] = (ushort)0;
                connectionsInfoRow["USR_NM"] = keepConnectionData[DataKind.UserName];
                connectionsInfoRow["PSW"] = keepConnectionData[DataKind.Password];
            }

            BLInterface.ConnectionsFormIF.SetData(this.ID, this.m_dataSet);

            BLInterface.ConnectionsFormIF.Commit(this.ID, this.m_dataSet);

            DataSet ds = new DataSet();
            // Init starts a new session for this ID after the commit; the out parameter replaces
            // the DataSet created on the line above.
            BLInterface.ConnectionsFormIF.Init(this.ID,out ds);           
        }

        /// <summary>
        /// ユニット探索ボタンクリック
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void ClickButtonUnitSearch(object sender, EventArgs e)
        {
            HideBalloon();

            SearchUnit();
        }

        /// <summary>
        /// ユニット探索
        /// </summary>
        private void SearchUnit()
        {
            // Unit search is modal, and only an OK result imports a unit.
            using (UnitSearchForm form = new UnitSearchForm())
            {
                DialogResult dr = form.ShowDialog(this);
                if (DialogResult.OK == dr)
                {
                    ImportUnit(form.SelectedData);               
                }
            }
        }

        /// <summary>
        /// ユニット情報取込
        /// </summary>
        /// <param name="ds">ユニット情報</param>
        private void ImportUnit(DataSet ds)
        {
            DataTable table = ds.Tables[BLColumn.Connection.TableUnitSearch];
            // Only the first row is used; an empty table throws IndexOutOfRangeException here.
            DataRow row = table.Rows[0];
            // The search result stores an IPAddress object, not a string, so it is converted with
            // ToString for the control.
            IPAddress ipAddress = (IPAddress)row["IP_ADDR"];
            // Switches to Hub with the combo handler suppressed, then shows the found address.
            SetConnectionMethod(Common.CommonDefine.ConnectionMethod.Hub);
            this.m_ipAddress.IPText = ipAddress.ToString();
        }

        /// <summary>
        /// ツールチップ表表示調整
        /// </summary>
        public override void SwitchShowBalloon()
        {
            // Hands the IP control and its tooltip to MessageHelper, which adjusts the balloon
            // display.
            MessageHelper.SwitchShowBalloon(this.m_ipAddress, this.m_toolTipIPAddress);
        }

        /// <summary>
        /// ツールチップ非表示
        /// </summary>
        public override void HideBalloon()
        {
            // Sets the tooltip's Tag to false, then calls SwitchShowBalloon. It is called before
            // validation, the connection test and unit search.
            this.m_toolTipIPAddress.Tag = false;
            SwitchShowBalloon();
        }

        /// <summary>
        /// 破棄処理
        /// </summary>
        /// <param name="disposing">Managedリソースの破棄フラグ</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the IP tooltip, so disposing it also releases the tooltip.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
            
        /// <summary>
        /// 論理接続先ID
        /// </summary>
        public ushort ID { get; set; }

        /// <summary>
        /// 画面部品初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_panelSeparator = new System.Windows.Forms.Panel();
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_labelSectionTarget = new GroupTitleLabel();
            this.m_labelCaptionTarget = new System.Windows.Forms.Label();
            this.m_comboConnectionMethod = new CustomComboBox();
            this.m_groupHub = new System.Windows.Forms.GroupBox();
            this.m_labelIPAddress = new System.Windows.Forms.Label();
            this.m_ipAddress = new IPAddressControl();
            this.m_labelSectionAuth = new GroupTitleLabel();
            this.m_labelCaptionAuth = new System.Windows.Forms.Label();
            this.m_checkUseAuth = new CustomCheckBox();
            this.m_panelAuth = new System.Windows.Forms.Panel();
            this.m_labelUserName = new System.Windows.Forms.Label();
            this.m_textUserName = new CustomTextBox();
            this.m_labelPassword = new System.Windows.Forms.Label();
            this.m_textPassword = new CustomTextBox();
            this.m_buttonConnectionTest = new System.Windows.Forms.Button();
            this.m_buttonUnitSearch = new System.Windows.Forms.Button();
            this.m_toolTipIPAddress = new System.Windows.Forms.ToolTip(this.components);
            this.m_groupHub.SuspendLayout();
            this.m_panelAuth.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_panelSeparator
            // 
            this.m_panelSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panelSeparator.Location = new System.Drawing.Point(10, 310);
            this.m_panelSeparator.Name = "m_panelSeparator";
            this.m_panelSeparator.Size = new System.Drawing.Size(430, 1);
            this.m_panelSeparator.TabIndex = 0;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(230, 320);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(100, 40);
            this.m_buttonOK.TabIndex = 8;
            this.m_buttonOK.Click += new System.EventHandler(this.ClickButtonOK);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.Location = new System.Drawing.Point(340, 320);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(100, 40);
            this.m_buttonCancel.TabIndex = 9;
            this.m_buttonCancel.Click += new System.EventHandler(this.ClickButtonCancel);
            // 
            // m_labelSectionTarget
            // 
            this.m_labelSectionTarget.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelSectionTarget.GroupTitleKind = GroupTitleKind.Necessary;
            this.m_labelSectionTarget.Location = new System.Drawing.Point(10, 10);
            this.m_labelSectionTarget.Name = "m_labelSectionTarget";
            this.m_labelSectionTarget.Size = new System.Drawing.Size(430, 20);
            this.m_labelSectionTarget.TabIndex = 0;
            this.m_labelSectionTarget.Text = "XXXXXXXX";
            this.m_labelSectionTarget.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelCaptionTarget
            // 
            this.m_labelCaptionTarget.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelCaptionTarget.Location = new System.Drawing.Point(10, 40);
            this.m_labelCaptionTarget.Name = "m_labelCaptionTarget";
            this.m_labelCaptionTarget.Size = new System.Drawing.Size(430, 20);
            this.m_labelCaptionTarget.TabIndex = 1;
            this.m_labelCaptionTarget.Text = "XXXXXXXX";
            // 
            // m_comboConnectionMethod
            // 
            this.m_comboConnectionMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboConnectionMethod.FormattingEnabled = true;
            this.m_comboConnectionMethod.Location = new System.Drawing.Point(30, 70);
            this.m_comboConnectionMethod.Name = "m_comboConnectionMethod";
            this.m_comboConnectionMethod.Size = new System.Drawing.Size(200, 20);
            this.m_comboConnectionMethod.TabIndex = 2;
            this.m_comboConnectionMethod.SelectionChanging += new CustomComboBox.SelectionChangingEventHandler(this.SelectionChangingComboBoxConnectionMethod);
            // 
            // m_groupHub
            // 
            this.m_groupHub.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupHub.Controls.Add(this.m_labelIPAddress);
            this.m_groupHub.Controls.Add(this.m_ipAddress);
            this.m_groupHub.Location = new System.Drawing.Point(20, 70);
            this.m_groupHub.Name = "m_groupHub";
            this.m_groupHub.Size = new System.Drawing.Size(410, 80);
            this.m_groupHub.TabIndex = 3;
            this.m_groupHub.TabStop = false;
            // 
            // m_labelIPAddress
            // 
            this.m_labelIPAddress.Location = new System.Drawing.Point(30, 40);
            this.m_labelIPAddress.Name = "m_labelIPAddress";
            this.m_labelIPAddress.Size = new System.Drawing.Size(100, 20);
            this.m_labelIPAddress.TabIndex = 0;
            this.m_labelIPAddress.Text = "XXXXXXXX";
            this.m_labelIPAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_ipAddress
            // 
            this.m_ipAddress.BackColor = System.Drawing.SystemColors.Window;
            this.m_ipAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ipAddress.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ipAddress.IPText = "...";
            this.m_ipAddress.Location = new System.Drawing.Point(130, 40);
            this.m_ipAddress.Name = "m_ipAddress";
            this.m_ipAddress.Size = new System.Drawing.Size(190, 20);
            this.m_ipAddress.TabIndex = 1;
            this.m_ipAddress.IPTextValidating += new IPAddressControl.IPTextValidatingEventHandler(this.IPTextValidatingIPAddress);
            // 
            // m_labelSectionAuth
            // 
            this.m_labelSectionAuth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelSectionAuth.GroupTitleKind = GroupTitleKind.Optional;
            this.m_labelSectionAuth.Location = new System.Drawing.Point(10, 160);
            this.m_labelSectionAuth.Name = "m_labelSectionAuth";
            this.m_labelSectionAuth.Size = new System.Drawing.Size(430, 20);
            this.m_labelSectionAuth.TabIndex = 0;
            this.m_labelSectionAuth.Text = "XXXXXXXX";
            this.m_labelSectionAuth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelCaptionAuth
            // 
            this.m_labelCaptionAuth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelCaptionAuth.Location = new System.Drawing.Point(10, 190);
            this.m_labelCaptionAuth.Name = "m_labelCaptionAuth";
            this.m_labelCaptionAuth.Size = new System.Drawing.Size(430, 20);
            this.m_labelCaptionAuth.TabIndex = 0;
            this.m_labelCaptionAuth.Text = "XXXXXXXX";
            // 
            // m_checkUseAuth
            // 
            this.m_checkUseAuth.AutoSize = true;
            this.m_checkUseAuth.Location = new System.Drawing.Point(30, 220);
            this.m_checkUseAuth.Name = "m_checkUseAuth";
            this.m_checkUseAuth.Size = new System.Drawing.Size(80, 16);
            this.m_checkUseAuth.TabIndex = 4;
            this.m_checkUseAuth.Text = "XXXXXXXX";
            this.m_checkUseAuth.UseVisualStyleBackColor = true;
            this.m_checkUseAuth.CheckedChanged += new System.EventHandler(this.CheckedChangedCheckBoxUseAuthentication);
            // 
            // m_panelAuth
            // 
            this.m_panelAuth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelAuth.Controls.Add(this.m_labelUserName);
            this.m_panelAuth.Controls.Add(this.m_textUserName);
            this.m_panelAuth.Controls.Add(this.m_labelPassword);
            this.m_panelAuth.Controls.Add(this.m_textPassword);
            this.m_panelAuth.Location = new System.Drawing.Point(20, 220);
            this.m_panelAuth.Name = "m_panelAuth";
            this.m_panelAuth.Size = new System.Drawing.Size(410, 80);
            this.m_panelAuth.TabIndex = 5;
            // 
            // m_labelUserName
            // 
            this.m_labelUserName.Location = new System.Drawing.Point(30, 30);
            this.m_labelUserName.Name = "m_labelUserName";
            this.m_labelUserName.Size = new System.Drawing.Size(100, 20);
            this.m_labelUserName.TabIndex = 0;
            this.m_labelUserName.Text = "XXXXXXXX";
            this.m_labelUserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_textUserName
            // 
            this.m_textUserName.Location = new System.Drawing.Point(130, 30);
            this.m_textUserName.Name = "m_textUserName";
            this.m_textUserName.Size = new System.Drawing.Size(200, 19);
            this.m_textUserName.TabIndex = 1;
            this.m_textUserName.TextChanging += new CustomTextBox.TextChangingEventHandler(this.TextChangingTextBoxUserName);
            this.m_textUserName.TextValidating += new CustomTextBox.TextValidatingEventHandler(this.TextValidatingTextBoxUserName);
            // 
            // m_labelPassword
            // 
            this.m_labelPassword.Location = new System.Drawing.Point(30, 60);
            this.m_labelPassword.Name = "m_labelPassword";
            this.m_labelPassword.Size = new System.Drawing.Size(100, 20);
            this.m_labelPassword.TabIndex = 0;
            this.m_labelPassword.Text = "XXXXXXXX";
            this.m_labelPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_textPassword
            // 
            this.m_textPassword.Location = new System.Drawing.Point(130, 60);
            this.m_textPassword.Name = "m_textPassword";
            this.m_textPassword.Size = new System.Drawing.Size(200, 19);
            this.m_textPassword.TabIndex = 2;
            this.m_textPassword.UseSystemPasswordChar = true;
            this.m_textPassword.TextChanging += new CustomTextBox.TextChangingEventHandler(this.TextChangingTextBoxPassword);
            this.m_textPassword.TextValidating += new CustomTextBox.TextValidatingEventHandler(this.TextValidatingTextBoxPassword);
            // 
            // m_buttonConnectionTest
            // 
            this.m_buttonConnectionTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_buttonConnectionTest.Location = new System.Drawing.Point(10, 320);
            this.m_buttonConnectionTest.Name = "m_buttonConnectionTest";
            this.m_buttonConnectionTest.Size = new System.Drawing.Size(100, 40);
            this.m_buttonConnectionTest.TabIndex = 6;
            this.m_buttonConnectionTest.Click += new System.EventHandler(this.ClickButtonConnectionTest);
            // 
            // m_buttonUnitSearch
            // 
            this.m_buttonUnitSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_buttonUnitSearch.Location = new System.Drawing.Point(120, 320);
            this.m_buttonUnitSearch.Name = "m_buttonUnitSearch";
            this.m_buttonUnitSearch.Size = new System.Drawing.Size(100, 40);
            this.m_buttonUnitSearch.TabIndex = 7;
            this.m_buttonUnitSearch.Click += new System.EventHandler(this.ClickButtonUnitSearch);
            // 
            // m_toolTipIPAddress
            // 
            this.m_toolTipIPAddress.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_toolTipIPAddress.IsBalloon = true;
            this.m_toolTipIPAddress.StripAmpersands = true;
            this.m_toolTipIPAddress.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // ConnectionSettingControl
            // 
            this.Controls.Add(this.m_panelSeparator);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_labelSectionTarget);
            this.Controls.Add(this.m_labelCaptionTarget);
            this.Controls.Add(this.m_comboConnectionMethod);
            this.Controls.Add(this.m_groupHub);
            this.Controls.Add(this.m_labelSectionAuth);
            this.Controls.Add(this.m_labelCaptionAuth);
            this.Controls.Add(this.m_checkUseAuth);
            this.Controls.Add(this.m_panelAuth);
            this.Controls.Add(this.m_buttonConnectionTest);
            this.Controls.Add(this.m_buttonUnitSearch);
            this.Name = "ConnectionSettingControl";
            this.Size = new System.Drawing.Size(450, 370);
            this.m_groupHub.ResumeLayout(false);
            this.m_panelAuth.ResumeLayout(false);
            this.m_panelAuth.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
