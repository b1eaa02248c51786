/*
 * A settings page that edits one constant or one date-time macro value, holding four text boxes
 * and showing only the one that matches Category. The host sets Category and SelectedData before
 * EnterPage, which loads SelectedData.Value into the visible box and clears the editing flag. Each
 * text box vetoes keystrokes through TextChanging and rejects committed text that is too long
 * through TextValidating, and an accepted commit marks the page as being edited. The OK and Cancel
 * buttons record a pending result and raise OnPageClosed. The host's CanLeavePage then either
 * validates and builds a new Data for OK, or asks before discarding edits for any other result.
 * LeavePage publishes the recorded result as PageResult.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data
{
    /// <summary>
    /// 補助コントロールのプロパティに設定する定数の設定を行うためのページです。
    /// 整数型、実数型、文字列型の定数と日時取得マクロの設定をサポートしています。
    /// </summary>
    public class ConstMacroSettingControl : PageControl
    {
        /// <summary>
        /// コントロールに設定された各種オブジェクトを、一括して解放します。
        /// </summary>
        /// <param name="disposing">オブジェクトを解放する場合 true、解放しない場合 false。</param>
        protected override void Dispose( bool disposing )
        {
            // components is only disposed when it was actually created; InitializeComponent never
            // assigns it, so this check normally skips the call.
            if ( disposing && components != null )
            {
                components.Dispose();
            }

            // Runs the base class release for both values of disposing, so the base cleanup
            // happens even when components is null.
            base.Dispose( disposing );
        }

        #region Visual Studio デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_panelSeparator = new System.Windows.Forms.Panel();
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_labelSection = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_panelSelectConstMacro = new System.Windows.Forms.Panel();
            this.m_textConstValueDateStr = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_textConstValueReal = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_textConstValueInteger = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_textConstValueString = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_labelCaption = new System.Windows.Forms.Label();
            this.m_panelSelectConstMacro.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_panelSeparator
            // 
            this.m_panelSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panelSeparator.Location = new System.Drawing.Point(12, 92);
            this.m_panelSeparator.Name = "m_panelSeparator";
            this.m_panelSeparator.Size = new System.Drawing.Size(240, 1);
            this.m_panelSeparator.TabIndex = 1;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(40, 105);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(100, 40);
            this.m_buttonOK.TabIndex = 2;
            this.m_buttonOK.Click += new System.EventHandler(this.ClickButtonOK);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.Location = new System.Drawing.Point(150, 105);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(100, 40);
            this.m_buttonCancel.TabIndex = 3;
            this.m_buttonCancel.Click += new System.EventHandler(this.ClickButtonCancel);
            // 
            // m_labelSection
            // 
            this.m_labelSection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelSection.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_labelSection.Location = new System.Drawing.Point(0, 0);
            this.m_labelSection.Name = "m_labelSection";
            this.m_labelSection.Size = new System.Drawing.Size(240, 20);
            this.m_labelSection.TabIndex = 0;
            this.m_labelSection.Text = "XXXXXXXX";
            this.m_labelSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_panelSelectConstMacro
            // 
            this.m_panelSelectConstMacro.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelSelectConstMacro.Controls.Add(this.m_textConstValueDateStr);
            this.m_panelSelectConstMacro.Controls.Add(this.m_textConstValueReal);
            this.m_panelSelectConstMacro.Controls.Add(this.m_textConstValueInteger);
            this.m_panelSelectConstMacro.Controls.Add(this.m_textConstValueString);
            this.m_panelSelectConstMacro.Controls.Add(this.m_labelSection);
            this.m_panelSelectConstMacro.Controls.Add(this.m_labelCaption);
            this.m_panelSelectConstMacro.Location = new System.Drawing.Point(10, 10);
            this.m_panelSelectConstMacro.Name = "m_panelSelectConstMacro";
            this.m_panelSelectConstMacro.Size = new System.Drawing.Size(240, 75);
            this.m_panelSelectConstMacro.TabIndex = 0;
            // 
            // m_textConstValueDateStr
            // 
            this.m_textConstValueDateStr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textConstValueDateStr.Location = new System.Drawing.Point(0, 54);
            this.m_textConstValueDateStr.Name = "m_textConstValueDateStr";
            this.m_textConstValueDateStr.Size = new System.Drawing.Size(240, 19);
            this.m_textConstValueDateStr.TabIndex = 2;
            this.m_textConstValueDateStr.TextChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler(this.TextChangingTextMacroValueDateStr);
            this.m_textConstValueDateStr.TextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler(this.TextValidatingTextMacroValueDateStr);
            // 
            // m_textConstValueReal
            // 
            this.m_textConstValueReal.Location = new System.Drawing.Point(0, 54);
            this.m_textConstValueReal.Name = "m_textConstValueReal";
            this.m_textConstValueReal.Size = new System.Drawing.Size(240, 19);
            this.m_textConstValueReal.TabIndex = 4;
            this.m_textConstValueReal.TextChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler(this.TextChangingTextConstValueReal);
            this.m_textConstValueReal.TextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler(this.TextValidatingTextConstValueReal);
            // 
            // m_textConstValueInteger
            // 
            this.m_textConstValueInteger.Location = new System.Drawing.Point(0, 54);
            this.m_textConstValueInteger.Name = "m_textConstValueInteger";
            this.m_textConstValueInteger.Size = new System.Drawing.Size(160, 19);
            this.m_textConstValueInteger.TabIndex = 3;
            this.m_textConstValueInteger.TextChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler(this.TextChangingTextConstValueInteger);
            this.m_textConstValueInteger.TextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler(this.TextValidatingTextConstValueInteger);
            // 
            // m_textConstValueString
            // 
            this.m_textConstValueString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textConstValueString.Location = new System.Drawing.Point(0, 54);
            this.m_textConstValueString.Name = "m_textConstValueString";
            this.m_textConstValueString.Size = new System.Drawing.Size(240, 19);
            this.m_textConstValueString.TabIndex = 2;
            this.m_textConstValueString.TextChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler(this.TextChangingTextConstValueString);
            this.m_textConstValueString.TextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler(this.TextValidatingTextConstValueString);
            // 
            // m_labelCaption
            // 
            this.m_labelCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelCaption.Location = new System.Drawing.Point(0, 30);
            this.m_labelCaption.Name = "m_labelCaption";
            this.m_labelCaption.Size = new System.Drawing.Size(240, 20);
            this.m_labelCaption.TabIndex = 1;
            this.m_labelCaption.Text = "XXXXXXXX";
            // 
            // ConstMacroSettingControl
            // 
            this.Controls.Add(this.m_panelSelectConstMacro);
            this.Controls.Add(this.m_panelSeparator);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Name = "ConstMacroSettingControl";
            this.Size = new System.Drawing.Size(260, 155);
            this.m_panelSelectConstMacro.ResumeLayout(false);
            this.m_panelSelectConstMacro.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Stays null because the designer code below never creates a container; Dispose relies on
        /// the null check for that reason.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel m_panelSeparator;
        private System.Windows.Forms.Button m_buttonOK;
        private System.Windows.Forms.Button m_buttonCancel;
        /// <summary>
        /// This panel holds all four value boxes at the same position (0,54), stacked on top of one
        /// another. EnterPage makes exactly one of them visible for the current Category.
        /// </summary>
        private System.Windows.Forms.Panel m_panelSelectConstMacro;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox m_textConstValueString;
        private System.Windows.Forms.Label m_labelCaption;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox m_textConstValueInteger;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox m_textConstValueReal;
        /// <summary>
        /// The date-macro box shares the string constant's MaxLength key. Its committed length is
        /// then checked separately against the macro limit in CheckMacroValue.
        /// </summary>
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox m_textConstValueDateStr;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_labelSection;

        #endregion


        #region 初期化処理

        /// <summary>
        /// ボタン押下により決定されたページ遷移結果
        /// </summary>
        private PageResult m_workPageResult;

        /// <summary>
        /// 入力途中で中断したかどうかのフラグ
        /// </summary>
        private bool m_editing = false;

        /// <summary>
        /// このクラスのインスタンスを初期化します。
        /// </summary>
        public ConstMacroSettingControl()
        {
            // The order matters: Initialize sets properties on controls that InitializeComponent
            // creates, so swapping these two calls would dereference null fields.
            this.InitializeComponent();

            this.Initialize();
        }

        /// <summary>
        /// 各コントロールの設定を行います。
        /// </summary>
        private void Initialize()
        {
            AcceptButton = m_buttonOK;
            CancelButton = m_buttonCancel;

            // Starting from Data.Empty means EnterPage can read SelectedData.Value even if the
            // host never assigned SelectedData.
            SelectedData = Data.Empty;

            // テキストボックスの最大文字数を設定
            this.m_textConstValueDateStr.MaxLength  = ItemHelper.GetMaxLength("CONST_STRING");
            // Keystroke-level limits come from the same item keys that the TextChanging handlers
            // pass to ItemHelper.CheckEditing. The date-macro and string boxes both use the
            // CONST_STRING key.
            this.m_textConstValueReal.MaxLength     = ItemHelper.GetMaxLength("CONST_REAL");
            this.m_textConstValueInteger.MaxLength  = ItemHelper.GetMaxLength("CONST_INTEGER");
            this.m_textConstValueString.MaxLength   = ItemHelper.GetMaxLength("CONST_STRING");
        }

        #endregion

        #region PageControl の実装

        /// <see cref="PageControl.LoadResource">PageControl.LoadResource</see>
        public override void LoadResource()
        {
            // 表示文字列をリソースから取得する
            System.Resources.ResourceManager resource = Properties.Resources.ResourceManager;
            // Fills display strings for this control from the project resources. The placeholder
            // texts on m_labelSection and m_labelCaption are replaced again per category in
            // EnterPage.
            ResourceHelper.LoadResource(resource, this);
        }

        /// <see cref="PageControl.EnterPage">PageControl.EnterPage</see>
        public override void EnterPage(PageData pageData)
        {
            // All boxes are hidden first so that re-entering with a different Category does not
            // leave the previous box showing. If Category matches no case, every box stays hidden
            // and the labels keep their earlier text.
            m_textConstValueInteger.Visible = false;
            m_textConstValueReal.Visible = false;
            m_textConstValueString.Visible = false;
            m_textConstValueDateStr.Visible = false;

            switch (Category)
            {
                // Each case writes ParentForm.Text, so the control must already be inside a form
                // when EnterPage runs; otherwise ParentForm is null and this line throws.
                case DataTreeCategory.ConstInteger:
                    // 親フォームのタイトルに項目名を入れる
                    this.ParentForm.Text = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ConstMacroSettingForm_ConstInteger_Text;

                    m_labelSection.Text = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ConstMacroSettingControl_m_labelSectionConstInteger_Text;
                    m_labelCaption.Text = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ConstMacroSettingControl_m_labelCaptionConstInteger_Text;

                    m_textConstValueInteger.Text = SelectedData.Value;
                    m_textConstValueInteger.Visible = true;
                    break;

                case DataTreeCategory.ConstReal:
                    this.ParentForm.Text = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ConstMacroSettingForm_ConstReal_Text;

                    m_labelSection.Text = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ConstMacroSettingControl_m_labelSectionConstReal_Text;
                    m_labelCaption.Text = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ConstMacroSettingControl_m_labelCaptionConstReal_Text;

                    m_textConstValueReal.Text = SelectedData.Value;
                    m_textConstValueReal.Visible = true;
                    break;

                case DataTreeCategory.ConstString:
                    this.ParentForm.Text = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ConstMacroSettingForm_ConstString_Text;

                    m_labelSection.Text = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ConstMacroSettingControl_m_labelSectionConstString_Text;
                    m_labelCaption.Text = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ConstMacroSettingControl_m_labelCaptionConstString_Text;

                    m_textConstValueString.Text = SelectedData.Value;
                    m_textConstValueString.Visible = true;
                    break;

                case DataTreeCategory.MacroDateString:
                    this.ParentForm.Text = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ConstMacroSettingForm_MacroDateStr_Text;

                    m_labelSection.Text = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ConstMacroSettingControl_m_labelSectionMacroDateStr_Text;
                    m_labelCaption.Text = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ConstMacroSettingControl_m_labelCaptionMacroDateStr_Text;

                    m_textConstValueDateStr.Text = SelectedData.Value;
                    m_textConstValueDateStr.Visible = true;
                    break;
            }

            // Cleared after the text is loaded, so whatever the text box events do while the
            // initial value is assigned, a freshly entered page counts as not edited.
            m_editing = false;

        }

        /// <see cref="PageControl.CanLeavePage">PageControl.CanLeavePage</see>
        public override bool CanLeavePage(PageData pageData)
        {
            // Only an OK result goes through validation. Cancel and None (for example a close that
            // did not come from either button) both take the discard-confirmation path.
            bool canLeave = true;

            if (PageResult.OK == m_workPageResult)
            {
                canLeave = CanLeavePageOK();
            }
            else
            {
                canLeave = CanLeavePageCancel();
            }

            // 遷移できなかった場合はページ遷移結果を「なし」にしておく。
            if (false == canLeave)
            {
                // A refused leave resets the pending result to None. LeavePage therefore cannot
                // publish a stale OK or Cancel, and the next button press sets it afresh.
                m_workPageResult = PageResult.None;
            }

            return canLeave;
        }

        /// <summary>
        /// OK ボタン押下に伴うページ遷移が可能かどうかを返します。
        /// </summary>
        /// <returns>遷移可能な場合 true 、不可能な場合は false。</returns>
        private bool CanLeavePageOK()
        {
            // 設定可能かチェックした結果、採用すべきデータ。
            Data data = Data.Empty;

            // 設定内容をチェックし、採用すべきデータを取得する。
            bool canLeave = CheckSetting( out data );

            // OK が押されたらこのページで設定した内容を保持する。
            if( canLeave == true)
            { 
                // SelectedData is replaced only after a successful check; a failed check leaves
                // the previous value intact for another attempt.
                SelectedData = data;
            }

            // 遷移可能かどうか
            return canLeave;
        }

        /// <summary>
        /// 設定内容をチェックし、正しい場合を true 、正しくない場合は false を返します。
        /// </summary>
        /// <param name="data">設定されている値。</param>
        /// <returns>設定内容が正しい場合は true、正しくない場合は false。</returns>
        private bool CheckSetting( out Data data )
        {
            bool canLeave = true;

            // If Category matches none of the cases below, this method returns true with
            // Data.Empty, and CanLeavePageOK then stores that empty value.
            data = Data.Empty;

            switch (Category)
            {
                case DataTreeCategory.ConstInteger:
                    canLeave = CheckInteger( out data );
                    break;

                case DataTreeCategory.ConstReal:
                    canLeave = CheckReal( out data );
                    break;

                case DataTreeCategory.ConstString:
                    canLeave = CheckString( out data );
                    break;

                case DataTreeCategory.MacroDateString:
                    // The macro text is packaged without further checks here, and an empty text is
                    // accepted. Its length was already limited when it was committed, through
                    // CheckMacroValue.
                    data = DataHelper.MakeMacro( 206, 301, m_textConstValueDateStr.Text );
                    canLeave = true;
                    break;
            }

            return canLeave;
        }

        /// <summary>
        /// 整数定数の設定をチェックし、正しい場合は true 、正しくない場合は false を返します。
        /// 正しい場合は、現在設定されている内容から採用すべきデータを取得します。
        /// </summary>
        /// <param name="data">設定化されている値。</param>        
        /// <returns>設定内容が正しい場合は true、正しくない場合は false。</returns>
        private bool CheckInteger( out Data data )
        {
            // 設定されている値が正しいかどうかを判定
            bool canLeave = false;

            data = Data.Empty;

            // The text is checked with DataCommon.CheckConstInteger first, then parsed into a
            // long. A value that passes the check but does not parse is still rejected.
            string valueInteger = m_textConstValueInteger.Text;

            // 定数がセットされていれば、64ビット整数値(-9223372036854775808～9223372036854775807)の範囲に収まっているかチェック
            bool checkResult = DataCommon.CheckConstInteger( valueInteger );
            if ( checkResult == true )
            {
                long valueCheck;
                // The parse result drives only the sign test, while the stored value is the
                // normalized text. For example, "-5" parses to -5 and is packaged with 103, while
                // "42" and "0" are packaged with 105, because zero is not less than zero.
                bool isParse = Int64.TryParse( valueInteger, out valueCheck );
                valueInteger = DataCommon.NormalizeDouble( valueInteger );
                
                if( isParse == true )
                {
                    // 負の値の場合
                    if ( valueCheck < 0 )
                    {
                        data = DataHelper.MakeConst( 103, valueInteger );
                        canLeave = true;
                    }
                    else

                    // それ以外
                    {
                        data = DataHelper.MakeConst( 105, valueInteger );
                        canLeave = true;
                    }
                }
                else
                {
                    // 64bit数値に変換できなかった場合は不正な値
                    canLeave = false;
                }
            }

            // 指定した値が不正な場合は、メッセージボックスを表示。
            if ( canLeave == false)
            {
                // The error DataSet lives only while the message box is shown and is then
                // disposed. Each check method passes its own message number: 20739 for integers,
                // 20740 for reals and 20741 for strings.
                using ( DataSet messageSet = MessageHelper.MakeErrorSet( 20739ul, 0ul ) )
                {
                    MessageHelper.ShowError( this, messageSet, string.Empty );
                }
            }

            return canLeave;
        }

        /// <summary>
        /// 実数定数の設定をチェックし、正しい場合は true 、正しくない場合は false を返します。
        /// 正しい場合は、現在設定されている内容から採用すべきデータを取得します。
        /// </summary>
        /// <param name="data">設定化されている値。</param>        
        /// <returns>設定内容が正しい場合は true、正しくない場合は false。</returns>
        private bool CheckReal( out Data data )
        {
            // 設定されている値が正しいかどうかを判定
            bool canLeave = false;

            data = Data.Empty;

            string valueReal = m_textConstValueReal.Text;

            // 定数がセットされていれば、実数として正しいかチェック
            bool checkResult = DataCommon.CheckConstReal( valueReal );
            if ( checkResult == true )
            {
                // 値を正規化する。
                string wordValueReal = DataCommon.NormalizeDouble( valueReal );

                // The normalized text from NormalizeDouble, not the raw input, becomes the stored
                // real constant.
                data = DataHelper.MakeConst( 202, wordValueReal );

                canLeave = true;
            }

            // 指定した値が不正な場合は、メッセージボックスを表示。
            if ( canLeave == false )
            {
                using ( DataSet messageSet = MessageHelper.MakeErrorSet( 20740ul, 0ul ) )
                {
                    MessageHelper.ShowError( this, messageSet, string.Empty );
                }
            }

            return canLeave;
        }

        /// <summary>
        /// 文字列定数の設定をチェックし、正しい場合は true 、正しくない場合は false を返します。
        /// 正しい場合は、現在設定されている内容から採用すべきデータを取得します。
        /// </summary>
        /// <param name="data">設定化されている値。</param>        
        /// <returns>設定内容が正しい場合は true、正しくない場合は false。</returns>
        private bool CheckString( out Data data )
        {
            // 設定されている値が正しいかどうかを判定
            bool canLeave = false;

            data = Data.Empty;

            string valueString = m_textConstValueString.Text;

            // 定数がセットされていれば、文字列として正しいかチェック
            bool checkResult = DataCommon.CheckConstString( valueString );
            if ( checkResult == true )
            {
                // String constants are stored exactly as typed, with no normalization, unlike the
                // integer and real paths.
                data = DataHelper.MakeConst( 301, valueString );

                canLeave = true;
            }

            // 指定した値が不正な場合は、メッセージボックスを表示。
            if( canLeave == false )
            {
                using ( DataSet messageSet = MessageHelper.MakeErrorSet( 20741ul, 0ul ) )
                {
                    MessageHelper.ShowError( this, messageSet, string.Empty );
                }
            }

            return canLeave;
        }

        /// <summary>
        /// キャンセルボタン押下に伴うページ遷移が可能かどうかを返します。
        /// </summary>
        /// <returns>遷移可能な場合 true 、不可能な場合は false。</returns>
        private bool CanLeavePageCancel()
        {
            // With nothing edited since EnterPage, Cancel leaves at once without asking.
            bool canLeave = true;

            // キャンセルしてもよいかどうかをチェック。
            bool isEditing = IsEditing();
            if (isEditing == true)
            {
                // 入力中かつキャンセルボタン押下時は、入力内容を破棄していいかどうかの問い合わせメッセージを表示し、OKならば、入力を破棄。
                string messageText = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.ConstMacroSettingControl_ConfirmCancel;
                // Button2 is the default, so pressing Enter in the confirmation keeps the page
                // open. Any answer other than OK blocks leaving and keeps the edits.
                DialogResult result = MessageHelper.ShowConfirm(this, messageText, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                if (result != DialogResult.OK)
                {
                    canLeave = false;
                }
            }

            return canLeave;
        }

        /// <see cref="PageControl.LeavePage">PageControl.LeavePage</see>
        public override void LeavePage(PageData pageData)
        {
            // Publishes the result decided by the button handlers and CanLeavePage; it is None if
            // the last leave attempt was refused.
            PageResult = m_workPageResult;
        }

        /// <see cref="PageControl.IsEditing">PageControl.IsEditing</see>
        public override bool IsEditing()
        {
            // The flag is set by the TextValidating handlers on any accepted commit and cleared
            // only in EnterPage. An edit that restores the original text still counts as editing,
            // so Cancel still asks.
            return m_editing;
        }

        #endregion

        #region 本フォームで発生するイベントの実装
        /// <summary>
        /// ボタンの OK 押下時の処理を行います。
        /// </summary>
        /// <param name="sender">イベント発生源。</param>
        /// <param name="e">イベント引数。</param>
        private void ClickButtonOK( object sender, EventArgs e )
        {
            // The pending result must be recorded before OnPageClosed, because the CanLeavePage
            // that follows branches on it.
            m_workPageResult = PageResult.OK;

            OnPageClosed( EventArgs.Empty );
        }

        /// <summary>
        /// ボタンの Cancel 押下時の処理を行います。
        /// </summary>
        /// <param name="sender">イベント発生源。</param>
        /// <param name="e">イベント引数。</param>
        private void ClickButtonCancel( object sender, EventArgs e )
        {
            m_workPageResult = PageResult.Cancel;

            OnPageClosed( EventArgs.Empty );
        }
                
        /// <summary>
        /// 数値(整数定数)のエントリ欄に文字が入力された際の確定前の入力チェックを行います。
        /// </summary>
        /// <param name="sender">イベントの発生元。</param>
        /// <param name="e">イベントの内容。</param>
        private void TextChangingTextConstValueInteger( object sender, CustomTextBoxTextChangingEventArgs e )
        {
            // CheckEditing judges the full candidate text, not just the typed character. Setting
            // e.Cancel vetoes this change.
            bool editable = ItemHelper.CheckEditing( "CONST_INTEGER", e.NextText );

            if ( editable == false )
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 数値(実数定数)のエントリ欄に文字が入力された際の確定前の入力チェックを行います。
        /// </summary>
        /// <param name="sender">イベントの発生元。</param>
        /// <param name="e">イベントの内容。</param>
        private void TextChangingTextConstValueReal( object sender, CustomTextBoxTextChangingEventArgs e )
        {
            // Same veto as the integer box, using the CONST_REAL rule.
            bool editable = ItemHelper.CheckEditing( "CONST_REAL", e.NextText );

            if ( editable == false )
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 数値(文字列定数)のエントリ欄に文字が入力された際の確定前の入力チェックを行います。
        /// </summary>
        /// <param name="sender">イベントの発生元。</param>
        /// <param name="e">イベントの内容。</param>
        private void TextChangingTextConstValueString( object sender, CustomTextBoxTextChangingEventArgs e )
        {
            // Same veto, using the CONST_STRING rule.
            bool editable = ItemHelper.CheckEditing( "CONST_STRING", e.NextText );

            if ( editable == false )
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 数値(日時取得マクロ)のエントリ欄に文字が入力された際の確定前の入力チェックを行います。
        /// </summary>
        /// <param name="sender">イベントの発生元。</param>
        /// <param name="e">イベントの内容。</param>
        private void TextChangingTextMacroValueDateStr( object sender, CustomTextBoxTextChangingEventArgs e )
        {
            // The date-macro box is vetoed with the CONST_STRING rule, the same one the string box
            // uses.
            bool editable = ItemHelper.CheckEditing( "CONST_STRING", e.NextText );

            if ( editable == false )
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 数値(整数定数)のエントリ欄で入力された値が確定される前にチェックを行います。
        /// </summary>
        /// <param name="sender">イベントの発生元。</param>
        /// <param name="e">イベントの内容。</param>
        private void TextValidatingTextConstValueInteger( object sender, CustomTextBoxTextValidatingEventArgs e )
        {
            // The committed length comes from ItemHelper.GetStringLength and is compared against
            // DataCommon.ConstStringMaxLength. A rejected commit returns before the editing flag
            // is set, so it does not count as an edit.
            int checkLength = ItemHelper.GetStringLength( e.NextText );

            // 確定された場合に文字列の長さがmaxLengthを超える場合は、Cancelする（入力を許さない）。
            if ( DataCommon.ConstStringMaxLength < checkLength )
            {
                e.Cancel = true;
                return;
            }

            // 入力中フラグを立てる
            m_editing = true;
        }

        /// <summary>
        /// 数値(実数定数)のエントリ欄で入力された値が確定される前にチェックを行います。
        /// </summary>
        /// <param name="sender">イベントの発生元。</param>
        /// <param name="e">イベントの内容。</param>
        private void TextValidatingTextConstValueReal( object sender, CustomTextBoxTextValidatingEventArgs e )
        {
            // Same length rule as the integer box: text longer than ConstStringMaxLength is
            // refused and leaves m_editing unchanged.
            int checkLength = ItemHelper.GetStringLength( e.NextText );

            // 確定された場合に文字列の長さがmaxLengthを超える場合は、Cancelする（入力を許さない）。
            if ( DataCommon.ConstStringMaxLength < checkLength )
            {
                e.Cancel = true;
                return;
            }

            // 入力中フラグを立てる
            m_editing = true;
        }

        /// <summary>
        /// 数値(文字列定数)のエントリ欄で入力された値が確定される前にチェックを行います。
        /// </summary>
        /// <param name="sender">イベントの発生元。</param>
        /// <param name="e">イベントの内容。</param>
        private void TextValidatingTextConstValueString( object sender, CustomTextBoxTextValidatingEventArgs e )
        {
            // Text longer than ConstStringMaxLength is refused; text exactly at the limit is
            // accepted and marks the page as edited.
            int checkLength = ItemHelper.GetStringLength( e.NextText );

            // 確定された場合に文字列の長さがmaxLengthを超える場合は、Cancelする（入力を許さない）。
            if ( DataCommon.ConstStringMaxLength < checkLength )
            {
                e.Cancel = true;
                return;
            }

            // 入力中フラグを立てる
            m_editing = true;
        }

        /// <summary>
        /// 数値(日時取得マクロ)のエントリ欄で入力された値が確定される前にチェックを行います。
        /// </summary>
        /// <param name="sender">イベントの発生元。</param>
        /// <param name="e">イベントの内容。</param>
        private void TextValidatingTextMacroValueDateStr( object sender, CustomTextBoxTextValidatingEventArgs e )
        {
            // Delegates the length rule to CheckMacroValue so that the macro limit is kept in one
            // place.
            bool canLeave = CheckMacroValue( e.NextText );

            if ( canLeave == false )
            {
                e.Cancel = true;
                return;
            }

            // 入力中フラグを立てる
            m_editing = true;
        }

        /// <summary>
        /// 確定される文字列が、日時取得マクロに入力可能かどうかをチェックします。
        /// </summary>
        /// <param name="text">チェックする文字列。</param>
        /// <returns>入力OKの場合はtrue,NGはfalse。</returns>
        private bool CheckMacroValue( string text )
        {
            bool canLeave = true;
            // The macro box uses its own limit, MacroDateTimeStringMaxLength, rather than the
            // string-constant limit.
            int maxLength = DataCommon.MacroDateTimeStringMaxLength;
            int checkLength = ItemHelper.GetStringLength( text );

            // 確定された場合に文字列の長さがmaxLengthを超える場合は、Cancelする（入力を許さない）。
            if ( maxLength < checkLength )
            {
                // Only a length strictly greater than the limit fails; a text exactly at the limit
                // passes, and an empty text always passes.
                canLeave = false;
            }

            return canLeave;
        }

        #endregion

        #region 仕様に基づくプロパティ

        /// <summary>
        /// 設定されている現在の値。
        /// </summary>
        [Browsable( false )]
        public Data SelectedData { get; set; }

        /// <summary>
        /// データツリーのカテゴリ。
        /// </summary>
        public DataTreeCategory Category { get; set; }

        /// <summary>
        /// マクロが設定不可能かどうか
        /// </summary>
        public bool DisableMacroSetting { get; set; }

        #endregion

    }
}
