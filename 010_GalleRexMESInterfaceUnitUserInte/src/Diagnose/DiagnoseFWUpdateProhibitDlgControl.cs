/*
 * Dialog page that asks for the password used with the firmware-update prohibition feature. When
 * ProhibitedStatus is 0 it shows a second confirmation box and enforces a length rule; otherwise
 * only a single box is shown. The caller sets ProhibitedStatus before EnterPage, which clears both
 * boxes, applies the maximum length from the control table, and picks caption and section text
 * from DiagnoseCommon dictionaries. The OK and Cancel buttons store a working result and raise
 * PageClosed. The host then calls CanLeavePage, which validates only an OK result and copies the
 * text into Password on success. LeavePage publishes the working result as PageResult.
 */
#region Name Space

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

#endregion Using

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    /// <summary>
    /// 診断(FW更新禁止機能)ダイアログコントロールクラスです。
    /// </summary>
    public class DiagnoseFWUpdateProhibitDlgControl : PageControl
    {
        #region Fields

        /// <summary>
        /// Owns the password tooltip, which is created with it in InitializeComponent, and is
        /// released in Dispose.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// A 480x1 bordered panel, drawn as a horizontal line above the buttons.
        /// </summary>
        private Panel m_panelSeparator;

        #endregion Fields

        #region Destructor

        /// <summary>
        /// リソースの破棄を行います。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are freed only when called through Dispose(), not from the
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion Destructor

        #region Methods

        /// <summary>
        /// 必要なデザイナ サポート メソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_panelSeparator = new System.Windows.Forms.Panel();
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_labelSection = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_labelCaption = new System.Windows.Forms.Label();
            this.m_labelPasswordNew = new System.Windows.Forms.Label();
            this.m_textPassword = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_labelPasswordConfirm = new System.Windows.Forms.Label();
            this.m_textPasswordConfirm = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_toolTipPassword = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // m_panelSeparator
            // 
            this.m_panelSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panelSeparator.Location = new System.Drawing.Point(10, 174);
            this.m_panelSeparator.Name = "m_panelSeparator";
            this.m_panelSeparator.Size = new System.Drawing.Size(480, 1);
            this.m_panelSeparator.TabIndex = 0;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(280, 184);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(100, 40);
            this.m_buttonOK.TabIndex = 5;
            this.m_buttonOK.Click += new System.EventHandler(this.ClickButtonOK);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.Location = new System.Drawing.Point(390, 184);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(100, 40);
            this.m_buttonCancel.TabIndex = 6;
            this.m_buttonCancel.Click += new System.EventHandler(this.ClickButtonCancel);
            // 
            // m_labelSection
            // 
            this.m_labelSection.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_labelSection.Location = new System.Drawing.Point(10, 10);
            this.m_labelSection.Name = "m_labelSection";
            this.m_labelSection.Size = new System.Drawing.Size(480, 20);
            this.m_labelSection.TabIndex = 0;
            this.m_labelSection.Text = "XXXXXXXX";
            this.m_labelSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelCaption
            // 
            this.m_labelCaption.Location = new System.Drawing.Point(10, 40);
            this.m_labelCaption.Name = "m_labelCaption";
            this.m_labelCaption.Size = new System.Drawing.Size(480, 55);
            this.m_labelCaption.TabIndex = 0;
            this.m_labelCaption.Text = "XXXXXXXX";
            // 
            // m_labelPasswordNew
            // 
            this.m_labelPasswordNew.Location = new System.Drawing.Point(48, 97);
            this.m_labelPasswordNew.Name = "m_labelPasswordNew";
            this.m_labelPasswordNew.Size = new System.Drawing.Size(185, 20);
            this.m_labelPasswordNew.TabIndex = 0;
            this.m_labelPasswordNew.Text = "XXXXXXXX";
            this.m_labelPasswordNew.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_textPassword
            // 
            this.m_textPassword.Location = new System.Drawing.Point(239, 98);
            this.m_textPassword.Name = "m_textPassword";
            this.m_textPassword.Size = new System.Drawing.Size(200, 19);
            this.m_textPassword.TabIndex = 3;
            this.m_textPassword.UseSystemPasswordChar = true;
            this.m_textPassword.TextChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler(this.TextChangingTextBoxPassword);
            this.m_textPassword.TextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler(this.TextValidatingTextBoxPassword);
            // 
            // m_labelPasswordConfirm
            // 
            this.m_labelPasswordConfirm.Location = new System.Drawing.Point(48, 135);
            this.m_labelPasswordConfirm.Name = "m_labelPasswordConfirm";
            this.m_labelPasswordConfirm.Size = new System.Drawing.Size(185, 24);
            this.m_labelPasswordConfirm.TabIndex = 0;
            this.m_labelPasswordConfirm.Text = "XXXXXXXX";
            this.m_labelPasswordConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_textPasswordConfirm
            // 
            this.m_textPasswordConfirm.Location = new System.Drawing.Point(239, 138);
            this.m_textPasswordConfirm.Name = "m_textPasswordConfirm";
            this.m_textPasswordConfirm.Size = new System.Drawing.Size(200, 19);
            this.m_textPasswordConfirm.TabIndex = 4;
            this.m_textPasswordConfirm.UseSystemPasswordChar = true;
            this.m_textPasswordConfirm.TextChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler(this.TextChangingTextBoxPasswordConfirm);
            this.m_textPasswordConfirm.TextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler(this.TextValidatingTextBoxPasswordConfirm);
            // 
            // m_toolTipPassword
            // 
            this.m_toolTipPassword.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_toolTipPassword.IsBalloon = true;
            this.m_toolTipPassword.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // DiagnoseFWUpdateProhibitDlgControl
            // 
            this.Controls.Add(this.m_panelSeparator);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_labelSection);
            this.Controls.Add(this.m_labelCaption);
            this.Controls.Add(this.m_labelPasswordNew);
            this.Controls.Add(this.m_textPassword);
            this.Controls.Add(this.m_labelPasswordConfirm);
            this.Controls.Add(this.m_textPasswordConfirm);
            this.Name = "DiagnoseFWUpdateProhibitDlgControl";
            this.Size = new System.Drawing.Size(500, 234);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// インスタンスの初期化を行います。
        /// </summary>
        public DiagnoseFWUpdateProhibitDlgControl()
        {
            InitializeComponent();

            // Runs after InitializeComponent because it reads m_buttonOK and m_buttonCancel, which
            // are null until then.
            Initialize();
        }

        /// <summary>
        /// クラスの初期化を行います。
        /// </summary>
        private void Initialize()
        {
            // アクセプトボタンを設定する
            this.AcceptButton = this.m_buttonOK;

            // キャンセルボタンを設定する
            this.CancelButton = this.m_buttonCancel;

            // 実行IDを初期化する
            this.ID = 0;

            // パスワードを初期化する
            this.Password = string.Empty;
        }

        /// <summary>
        /// ページのリソースをロードします。
        /// </summary>
        public override void LoadResource()
        {
            // リソースマネージャを生成する
            ResourceManager resourceManager = Resources.ResourceManager;

            // リソースをロードする
            ResourceHelper.LoadResource(resourceManager, this);
        }

        /// <summary>
        /// ページ開始時の処理を行います。
        /// </summary>
        public override void EnterPage(PageData pageData)
        {
            // パスワードを初期化する
            this.m_textPassword.Text = string.Empty;
            // Both boxes are cleared on every entry, so text typed during an earlier session does
            // not carry over.
            this.m_textPasswordConfirm.Text = string.Empty;

            // 入力や編集の制御テーブルのうち、パスワードのキー名称でパスワードの文字数取得する
            this.m_maxPasswordLen = ItemHelper.GetMaxLength("FIRMWARE_UPDATE_PASSWORD");

            // 書込み許可の場合
            if (this.IsPermission())
            {
                // 制御テーブルの取得した文字数をパスワード（新）テキストボックスに設定する
                this.m_textPassword.MaxLength = this.m_maxPasswordLen;

                // With permission (ProhibitedStatus 0), a new password and its confirmation are
                // both requested.
                this.m_labelPasswordConfirm.Visible = true;     // ラベル：パスワード（確認）
                this.m_textPasswordConfirm.Visible = true;      // テキストボックス：パスワード（確認）

                //制御テーブルの取得した文字数をパスワード（確認）テキストボックスに設定する
                this.m_textPasswordConfirm.MaxLength = this.m_maxPasswordLen;
            }
            else
            {
                // 制御テーブルの取得した文字数をパスワード（新）テキストボックスに設定する
                this.m_textPassword.MaxLength = this.m_maxPasswordLen;

                // Hiding the confirmation box also makes CheckPassword pass without comparing
                // anything.
                this.m_labelPasswordConfirm.Visible = false;     // ラベル：パスワード（確認）
                this.m_textPasswordConfirm.Visible = false;      // テキストボックス：パスワード（確認）
            }

            // The ContainsKey guard avoids a KeyNotFoundException; a status missing from the
            // dictionary leaves the caption text as it was.
            if (DiagnoseCommon.ProhibitedStatusExecut2Resource.ContainsKey(this.ProhibitedStatus))
            {
                this.m_labelCaption.Text = DiagnoseCommon.ProhibitedStatusExecut2Resource[this.ProhibitedStatus];
            }
            // Same guard for the section title.
            if (DiagnoseCommon.ProhibitedStatusSection2Resource.ContainsKey(this.ProhibitedStatus))
            {
                this.m_labelSection.Text = DiagnoseCommon.ProhibitedStatusSection2Resource[this.ProhibitedStatus];
            }
        }

        /// <summary>
        /// ページ終了時の処理を行います。
        /// </summary>
        public override bool CanLeavePage(PageData pageData)
        {
            // バルーンを消す
            this.HideBalloon();

            // Cancel and None skip validation, so the page can always be left for those results.
            bool canLeavePage = true;

            // Only an OK result is validated.
            if (PageResult.OK == this.m_workPageResult)
            {
                canLeavePage = this.CanLeavePageOK();
            }
            // キャンセルの場合もしくはエラーチェックに失敗した場合
            if (!canLeavePage)
            {
                // 処理結果を最初の状態にする
                this.m_workPageResult = PageResult.None;
            }

            // After a failed check the working result is None. A later close that does not go
            // through OK therefore passes unchecked, and the host sees None, which
            // DataMultiSelectionForm-style hosts map to Cancel.
            return canLeavePage;
        }

        /// <summary>
        /// ページ終了時の処理（ＯＫ()が抑止可能かどうかを返します。
        /// </summary>
        /// <returns>ページ終了時の処理（ＯＫ）が抑止可能かどうか</returns>
        private bool CanLeavePageOK()
        {
            // Password is assigned only when checks pass; on failure it keeps its earlier value,
            // which is empty after Initialize.
            bool canLeavePage = this.CheckSetting();

            // エラーチェックに成功した場合
            if (canLeavePage)
            {
                // パスワードを設定する
                this.Password = this.m_textPassword.Text;
            }

            return canLeavePage;
        }

        /// <summary>
        /// 設定をチェックします。
        /// </summary>
        /// <returns>正常かどうか</returns>
        private bool CheckSetting()
        {
            bool result = true;

            // This empty set is replaced by MakeErrorSet on either failure branch.
            DataSet errorSet = new DataSet();

            // パスワードポリシーのチェックをする
            // ───────────────────────────
            // パスワードチェック
            // ───────────────────────────
            if (!this.CheckPasswordPolicy()) // パスワード
            {
                // パスワードエラーを作成する
                errorSet = MessageHelper.MakeErrorSet(20756, 0);//エラーメッセージ：2118（20756）
                // The policy check runs first, and the confirmation check runs only if it passes,
                // so at most one error is shown. Focus then moves to the box that failed.
                MessageHelper.ShowError(this, errorSet, string.Empty);
                this.m_textPassword.Focus();

                result = false;
            }
            // ───────────────────────────
            // パスワード（再入力）は空欄の場合や、パスワードと異なる場合
            // ───────────────────────────
            else if (!this.CheckPassword()) // パスワード（確認）
            {
                // パスワード（再入力）エラーを作成する
                errorSet = MessageHelper.MakeErrorSet(20757, 0); //エラーメッセージ：2119（20757）
                MessageHelper.ShowError(this, errorSet, string.Empty);
                this.m_textPasswordConfirm.Focus();

                result = false;
            }

            return result;
        }

        /// <summary>
        /// Checks the main password against the policy, which here consists only of the length
        /// rule.
        /// </summary>
        private bool CheckPasswordPolicy()
        {
            bool result = true;

            // ───────────────────────────
            // パスワードの文字数が範囲外の場合
            // ───────────────────────────
            if (!this.CheckPasswordLength(this.m_textPassword.Text))
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// パスワード（再入力）のチェックを行います。
        /// </summary>
        /// <returns>パスワード（再入力）が異なる場合、false</returns>
        private bool CheckPassword()
        {
            // Starts false; it becomes true only when the confirmation box is hidden or the two
            // texts match exactly. C# string == is ordinal, so "Abcdefgh" and "abcdefgh" do not
            // match.
            bool result = false;

            // パスワード（確認）が表示されていない場合
            if (!this.m_textPasswordConfirm.Visible)
            {
                result = true;
            }
            // パスワードとパスワード（確認）が同じ場合
            else if (this.m_textPasswordConfirm.Text == this.m_textPassword.Text)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// パスワードの文字数チェックを行います。
        /// </summary>
        private bool CheckPasswordLength(string password)
        {
            // Without permission any length passes, empty included. With permission, 7 characters
            // gives 8 > 7 and so false, 8 or 16 give true, and 17 gives false.
            bool result = true;

            // 書込み許可の場合
            if (this.IsPermission())
            {
                // パスワードを文字列の長さ
                int length = password.Length;

                // パスワードの長さが 8 文字以上かつ 16 文字以下ではない場合
                result = !(8 > length || 16 < length);
            }

            return result;
        }

        /// <summary>
        /// ページ終了時の処理を行います。
        /// </summary>
        public override void LeavePage(PageData pageData)
        {
            // 処理結果を取得する
            this.PageResult = m_workPageResult;
        }

        /// <summary>
        /// ＯＫボタンクリックの処理を行います。
        /// </summary>
        private void ClickButtonOK(object sender, EventArgs e)
        {
            // 処理結果をＯＫにする
            this.m_workPageResult = PageResult.OK;

            // ページ終了を通知する
            this.OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// キャンセルボタンクリックの処理を行います。
        /// </summary>
        private void ClickButtonCancel(object sender, EventArgs e)
        {
            // 処理結果をキャンセルにする
            this.m_workPageResult = PageResult.Cancel;

            // ページ終了を通知する
            this.OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// テキストボックスの編集時の処理を行います。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">CustomTextBoxTextChangingEventArgsイベント情報</param>
        private void TextChangingTextBoxPassword(object sender, CustomTextBoxTextChangingEventArgs e)
        {
            // CheckEditing sees the text as it would be after the change (NextText); cancelling
            // the event rejects that change and the box keeps its old text.
            bool result = ItemHelper.CheckEditing("FIRMWARE_UPDATE_PASSWORD", e.NextText);

            if (!result)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 文字列入力検証の処理を行います。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">CustomTextBoxTextValidatingEventArgsイベント情報</param>
        private void TextValidatingTextBoxPassword(object sender, CustomTextBoxTextValidatingEventArgs e)
        {
            bool result = true;

            // The finished text is checked against the same control-table key used while typing.
            result = ItemHelper.CheckEdited("FIRMWARE_UPDATE_PASSWORD", e.NextText);

            // The error balloon is set or cleared only with permission; otherwise the check result
            // is ignored.
            if (this.IsPermission())
            {
                // On failure the balloon is filled from the error set. On success its tooltip text
                // is set to empty so a previous error no longer shows.
                if (!result)
                {
                    // エラー情報を作成する
                    using (DataSet errorSet = MessageHelper.MakeErrorSet(20756, 0)) //エラーメッセージ：2118
                    {
                        // 説明バルーンのタイトルを取得する
                        string title = Resources.DiagnoseFWUpdateProhibitDlgControl_m_toolTipPassword_Title;

                        // 説明バルーンを設定する
                        MessageHelper.SetBalloon(this.m_textPassword, this.m_toolTipPassword, errorSet, title);
                    }
                }
                else
                {
                    // 説明バルーンの内容を削除する
                    this.m_toolTipPassword.SetToolTip(this.m_textPassword, string.Empty);
                }
            }
        }

        /// <summary>
        /// テキストボックスの編集時の処理を行います。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">CustomTextBoxTextChangingEventArgsイベント情報</param>
        private void TextChangingTextBoxPasswordConfirm(object sender, CustomTextBoxTextChangingEventArgs e)
        {
            // The confirmation box is filtered with the same key, so both boxes accept the same
            // characters.
            bool result = ItemHelper.CheckEditing("FIRMWARE_UPDATE_PASSWORD", e.NextText);

            if (!result)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 文字列入力検証の処理を行います。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">CustomTextBoxTextValidatingEventArgsイベント情報</param>
        private void TextValidatingTextBoxPasswordConfirm(object sender, CustomTextBoxTextValidatingEventArgs e)
        {
        }

        /// <summary>
        /// 説明バルーンの表示を切り替えます。
        /// </summary>
        public override void SwitchShowBalloon()
        {
            // 説明バルーンの表示を切り替える
            MessageHelper.SwitchShowBalloon(this.m_textPassword, this.m_toolTipPassword);
        }

        /// <summary>
        /// 説明バルーンを隠します。
        /// </summary>
        public override void HideBalloon()
        {
            // バルーンフラグを隠す
            this.m_toolTipPassword.Tag = false;

            // 説明バルーンの表示を切り替える
            this.SwitchShowBalloon();
        }

        /// <summary>
        /// 現在のユーザがパスワード入力画面を表示できるかどうかを返します。
        /// </summary>
        /// <returns>パスワード入力画面を表示できたらtrue</returns>
        private bool IsPermission()
        {
            // Permission means ProhibitedStatus equals 0. Because the auto-property defaults to 0,
            // permission holds unless the caller sets another value.
            return (0 == this.ProhibitedStatus) ? true : false;
        }
#endregion Methods

        #region Field

        private Label m_labelCaption;
        private Label m_labelPasswordNew;
        /// <summary>
        /// Main password box; its text becomes Password after a successful OK.
        /// </summary>
        private CustomTextBox m_textPassword;
        private Label m_labelPasswordConfirm;
        /// <summary>
        /// Confirmation box; its Visible state also decides whether CheckPassword compares texts.
        /// </summary>
        private CustomTextBox m_textPasswordConfirm;
        private Button m_buttonOK;
        private Button m_buttonCancel;
        private GroupTitleLabel m_labelSection;
        /// <summary>
        /// Error balloon for the main box; HideBalloon stores false in its Tag and then calls
        /// SwitchShowBalloon.
        /// </summary>
        private ToolTip m_toolTipPassword;

#endregion Field

        #region Properties

        /// <summary>
        /// パスワード更新ステータス
        /// </summary>
        private PageResult m_workPageResult;

        /// <summary>
        /// ID
        /// </summary>
        public ushort ID { get; set; }

        /// <summary>
        /// パスワードの文字数を格納
        /// </summary>
        private int m_maxPasswordLen;

        /// <summary>
        /// 書込み禁止ステータス
        /// </summary>
        public ushort ProhibitedStatus { get; set; }

        /// <summary>
        /// パスワード
        /// </summary>
        public string Password { get; set; }
        #endregion
    }
}
