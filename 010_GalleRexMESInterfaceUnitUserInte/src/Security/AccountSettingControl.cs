/*
 * Lets a user create or edit one account's user name and password as a page. EnterPage calls
 * AccountFormIF.Init; when ID is 0 it first builds a free default user name and then takes the new
 * ID from the returned USR table. DataToView and ViewToData move data between the text boxes and
 * the shared m_dataSet. The OK and Cancel buttons only record m_workPageResult and raise the
 * page-closed event. CanLeavePage then writes the boxes back, and on OK it validates and commits,
 * while on Cancel it asks before discarding edits; LeavePage publishes the recorded result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Resources;
using System.Windows.Forms;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Security
{
	/// <summary>アカウント設定コントロール</summary>
	public partial class AccountSettingControl : PageControl
	{
		/// <summary>初期化します。</summary>
		public AccountSettingControl()
		{
			// Must come first, because Initialize uses the controls that InitializeComponent
			// creates.
			InitializeComponent();
			Initialize();
		}

		/// <summary>初期化します。</summary>
		private void Initialize()
		{
			//コントロール
			AcceptButton = m_buttonOK;
			CancelButton = m_buttonCancel;
			//プロパティ
			ID = 0;
			// These defaults describe a new account; EnterPage replaces ID and re-decides
			// OldPasswordEnabled.
			Order = 0;
			OldPassword = string.Empty;
			// Disables both the old-password box and its label until EnterPage knows whether the
			// account already exists.
			OldPasswordEnabled = false;
			//項目長設定
			m_textUserName.MaxLength = ItemHelper.GetMaxLength("ACCOUNT_USER_NAME");
			m_textPasswordOld.MaxLength = ItemHelper.GetMaxLength("ACCOUNT_PASSWORD");
			// All three password boxes use the same item key, so they always share one length
			// limit.
			m_textPasswordNew.MaxLength = ItemHelper.GetMaxLength("ACCOUNT_PASSWORD");
			m_textPasswordConfirm.MaxLength = ItemHelper.GetMaxLength("ACCOUNT_PASSWORD");
			//フォーカス設定
			m_control = new List<ControlField>()
			{
				new ControlField("USR_NM", m_textUserName),
				new ControlField("PSW", m_textPasswordNew),
			};
		}

		/// <summary>リソースを読み込みます。</summary>
		public override void LoadResource()
		{
			ResourceManager resourceManager = Properties.Resources.ResourceManager;
			ResourceHelper.LoadResource(resourceManager, this);
		}

		/// <summary>ページ開始時の処理を行います。</summary>
		/// <param name="pageData">ページデータ</param>
		public override void EnterPage(PageData pageData)
		{
			//ユーザ名の既定
			string preferredUserName = string.Empty;
			// For an existing account (ID not 0), Init gets an empty preferred name and order 0;
			// only a new account gets a generated name and the Order property.
			ushort order = 0;
			//データを取得
			if (0 == ID)
			{
				preferredUserName = GetPreferredUserName();
				order = Order;
			}
			DataSet dataSet;
			// Init returns the data set through an out parameter, but only the USR table is read
			// here; DataToView fetches the data again with GetData.
			AccountFormIF.Init(ID, out dataSet, preferredUserName, order);
			//ユーザIDを特定
			if (0 == ID)
			{
				DataTable dataTableSecurity = dataSet.Tables["USR"];
				foreach (DataRow row in dataTableSecurity.Rows)
				{
					// If there are several rows the last USR_ID wins, and if the table is empty ID
					// stays 0. The unboxing cast throws unless the column holds a ushort.
					ID = (ushort)row["USR_ID"];
				}
				// A new account has no stored password to check, so the old-password field stays
				// off.
				OldPasswordEnabled = false;
			}
			else
			{
				// An existing account must give its current password, which CheckOldPassword
				// compares with OldPassword.
				OldPasswordEnabled = true;
			}
			//コントロールに設定
			DataToView();
			//編集終了
			m_editing = false;
		}

		/// <summary>データをコントロールに設定します。</summary>
		private void DataToView()
		{
			//データを取得
			AccountFormIF.GetData(ID, out m_dataSet);
			//コントロールに設定
			DataTable dataTableSecurity = m_dataSet.Tables["USR"];
			foreach (DataRow row in dataTableSecurity.Rows)
			{
				// The stored password is kept only in OldPassword, for the old-password check and
				// for restoring in ViewToData, and it is never shown.
				OldPassword = (string)row["PSW"];
				m_textUserName.Text = (string)row["USR_NM"];
				m_textPasswordOld.Text = string.Empty;
				m_textPasswordNew.Text = string.Empty;
				// All three password boxes are cleared, so a blank new password means "keep the
				// current one".
				m_textPasswordConfirm.Text = string.Empty;
			}
		}

		/// <summary>コントロールのデータに取得します。</summary>
		private void ViewToData()
		{
			//コントロールのデータに取得
			DataTable dataTableSecurity = m_dataSet.Tables["USR"];
			foreach (DataRow row in dataTableSecurity.Rows)
			{
				// Runs on both OK and Cancel, because CanLeavePage calls ViewToData before it
				// branches.
				row["USR_NM"] = m_textUserName.Text;
				//パスワードを変更しない場合は、パスワードを復元する
				if (String.Empty != m_textPasswordNew.Text)
				{
					row["PSW"] = m_textPasswordNew.Text;
				}
				else
				{
					// A blank new password writes back the stored one. For example, an edited name
					// with an empty new-password box changes only USR_NM.
					row["PSW"] = OldPassword;
				}
			}
			// Sends the edited set to the business layer; it is stored permanently only by Commit
			// on the OK path.
			AccountFormIF.SetData(ID, m_dataSet);
		}

		/// <summary>優先ユーザ名を取得します。</summary>
		/// <returns>優先ユーザ名</returns>
		private static string GetPreferredUserName()
		{
			//アカウント一覧のデータを取得
			DataSet dataSetSecurityUserID;
			// Returns the first default name, numbered 1 to 16, that no non-deleted account uses.
			// If names 1 and 2 are taken, name 3 is returned. If all 16 are taken, the loop ends
			// on name 16, which is returned even though it is in use.
			SecurityFormIF.GetData(out dataSetSecurityUserID);
			//アカウントのデータから削除フラグが0のものだけを取得
			HashSet<string> hashSetUserName = new HashSet<string>();
			DataTable dataTableUserName = dataSetSecurityUserID.Tables["USERS_LIST"];
			foreach (DataRow row in dataTableUserName.Rows)
			{
				// Only rows whose DLT_FG is 0 count as taken, so names of deleted accounts can be
				// reused.
				ushort dlt_fg = (ushort)row["DLT_FG"];
				if (0 == dlt_fg)
				{
					hashSetUserName.Add((string)row["USR_NM"]);
				}
			}
			//優先ユーザ名を取得
			string preferredUserName = string.Empty;
			const int maxUser = 16;
			for (int user = 0; user < maxUser; user++)
			{
				// The resource string is a format pattern whose {0} receives the 1-based number.
				preferredUserName = string.Format(Properties.Resources.AccountSettingControl_DefaultUserName, user + 1);
				if (!hashSetUserName.Contains(preferredUserName))
				{
					break;
				}
			}
			return preferredUserName;
		}

		/// <summary>次のページに移動できる場合のみtrue</summary>
		/// <param name="pageData">ページデータ</param>
		/// <returns>移動できる場合true</returns>
		public override bool CanLeavePage(PageData pageData)
		{
			//吹き出しを消去する
			HideBalloon();
			//次のページに移動できる場合のみtrue
			bool canLeavePage = true;
			//コントロールのデータに反映する
			ViewToData();
			//OKの場合
			if (PageResult.OK == m_workPageResult)
			{
				// Validation and the commit happen only when OK was pressed.
				canLeavePage = CanLeavePageOK();
			}
			//Cancelの場合
			else
			{
				canLeavePage = CanLeavePageCancel();
			}
			//移動できない場合は、戻り先ページの結果を未完了に戻す
			if (!canLeavePage)
			{
				// Clearing the result keeps a failed OK or a refused Cancel from being carried
				// into LeavePage.
				m_workPageResult = PageResult.None;
			}
			return canLeavePage;
		}

		/// <summary>次のページに移動できる場合のみtrue</summary>
		/// <returns>次のページに移動できる場合のみtrue</returns>
		private bool CanLeavePageOK()
		{
			//設定チェック
			bool canLeavePage = CheckSetting();
			//データのコミット
			if (canLeavePage)
			{
				// Commit runs only after every check in CheckSetting has passed.
				AccountFormIF.Commit(ID, m_dataSet);
			}
			return canLeavePage;
		}

		/// <summary>設定チェック</summary>
		/// <returns>ポリシーを満たす場合はtrue</returns>
		private bool CheckSetting()
		{
			// Checks run in a fixed order, and only the first failure is reported: name policy,
			// old password, new-password policy, confirmation, then the business layer's
			// duplicate-name check. Each failure shows a message and focuses the related box.
			bool checkResult = true;
			DataSet messageSet = new DataSet();
			//ユーザ名のポリシー
			if (!CheckUserNamePolicy())
			{
				string message = MessageDefine.ERRCODE2DEFMSG[20753ul];
				// Replaces the empty set. For the old-password mismatch the empty set stays in
				// place and goes to SetFocus as it is.
				messageSet = MessageHelper.MakeErrorSet(20753ul, 0ul, new object[0]);
				MessageHelper.ShowError(this, messageSet, message);
				m_textUserName.Focus();
				checkResult = false;
			}
			//旧パスワードが一致するか
			else if (!CheckOldPassword())
			{
				string message = Messages.AccountSettingControl_OldPasswordMismatch;
				MessageHelper.ShowError(this, message);
				m_textPasswordOld.Focus();
				checkResult = false;
			}
			//パスワードのポリシー
			else if (!CheckNewPasswordPolicy())
			{
				string message = MessageDefine.ERRCODE2DEFMSG[20754ul];
				messageSet = MessageHelper.MakeErrorSet(20754ul, 0ul, new object[0]);
				MessageHelper.ShowError(this, messageSet, message);
				m_textPasswordNew.Focus();
				checkResult = false;
			}
			//パスワードを一致するか
			else if (!CheckNewPassword())
			{
				string message = MessageDefine.ERRCODE2DEFMSG[20755ul];
				messageSet = MessageHelper.MakeErrorSet(20755ul, 0ul, new object[0]);
				MessageHelper.ShowError(this, messageSet, message);
				m_textPasswordConfirm.Focus();
				checkResult = false;
			}
			//ユーザ名の重複は、BLにOKされた場合のみに行う
			else if (!AccountFormIF.CheckSecurityUserNameDuplicate(out messageSet))
			{
				// This path does not focus a box itself and relies on SetFocus with the message
				// set the business layer returned.
				MessageHelper.ShowError(this, messageSet, Messages.DefaultToolErrorMsg_0050);
				checkResult = false;
			}
			//エラーの場合
			if (!checkResult)
			{
				// SetFocus gets the message set; m_control, built in Initialize, pairs the field
				// names USR_NM and PSW with their boxes.
				SetFocus(messageSet);
			}
			//既存アカウントでパスワードを変更しない場合
			else if (OldPasswordEnabled && String.Empty == m_textPasswordNew.Text)
			{
				// On success, an existing account that keeps its password gets an information
				// message, but leaving the page is still allowed.
				string message = Messages.AccountSettingControl_Information;
				MessageHelper.ShowInformation(this, message);
			}
			return checkResult;
		}

		/// <summary>ユーザ名のポリシーチェック</summary>
		/// <returns>ポリシーを満たす場合はtrue</returns>
		private bool CheckUserNamePolicy()
		{
			bool checkResult = true;
			//ユーザ名
			string userName = m_textUserName.Text;
			if (!CheckUserNameLength(userName))
			{
				checkResult = false;
			}
			else if (!CheckUserNameChar(userName))
			{
				checkResult = false;
			}
			return checkResult;
		}

		/// <summary>ユーザ名の文字数をチェックする</summary>
		/// <param name="userName">ユーザ名</param>
		/// <returns>ポリシーを満たす場合はtrue</returns>
		private bool CheckUserNameLength(string userName)
		{
			int length = userName.Length;
			// Inclusive range: 5 characters fail, while 6 and 32 pass.
			return (6 <= length) && (32 >= length);
		}

		/// <summary>ユーザ名の文字をチェックする</summary>
		/// <param name="userName">ユーザ名</param>
		/// <returns>ポリシーを満たす場合はtrue</returns>
		private bool CheckUserNameChar(string userName)
		{
			bool checkResult = true;
			//ユーザ名
			char[] charList = userName.ToCharArray();
			// Allows only the printable ASCII range from space (0x20) to '~' (0x7E). A tab, an
			// accented letter or a full-width character fails.
			foreach (char c in charList)
			{
				//半角英数空白/~_^@.-*?
				if ((' ' > c) || ('~' < c))
				{
					checkResult = false;
					break;
				}
			}
			return checkResult;
		}

		/// <summary>旧パスワードの一致をチェックする</summary>
		/// <returns>ポリシーを満たす場合はtrue</returns>
		private bool CheckOldPassword()
		{
			bool checkResult = true;
			// Always passes for a new account, because the old-password field is disabled.
			if (OldPasswordEnabled && OldPassword != m_textPasswordOld.Text)
			{
				checkResult = false;
			}
			return checkResult;
		}

		/// <summary>新パスワードの一致をチェックする</summary>
		/// <returns>ポリシーを満たす場合はtrue</returns>
		private bool CheckNewPassword()
		{
			bool checkResult = true;
			// Two empty boxes match, which is how an existing account keeps its password.
			if (m_textPasswordConfirm.Text != m_textPasswordNew.Text)
			{
				checkResult = false;
			}
			return checkResult;
		}

		/// <summary>新パスワードのポリシーチェック</summary>
		/// <returns>ポリシーを満たす場合はtrue</returns>
		private bool CheckNewPasswordPolicy()
		{
			bool checkResult = true;
			//新規作成時、またはパスワードを更新するときのみ
			if (!OldPasswordEnabled || String.Empty != m_textPasswordNew.Text)
			{
				//パスワード
				string password = m_textPasswordNew.Text;
				if (!CheckPasswordLength(password))
				{
					checkResult = false;
				}
				else if (!CheckPasswordChar(password))
				{
					checkResult = false;
				}
			}
			return checkResult;
		}

		/// <summary>パスワードの文字数をチェックする</summary>
		/// <param name="password">パスワード</param>
		/// <returns>ポリシーを満たす場合はtrue</returns>
		private bool CheckPasswordLength(string password)
		{
			int length = password.Length;
			return (6 <= length) && (32 >= length);
		}

		/// <summary>パスワードの文字をチェックする</summary>
		/// <param name="password">パスワード</param>
		/// <returns>ポリシーを満たす場合はtrue</returns>
		private bool CheckPasswordChar(string password)
		{
			bool checkResult = true;
			int countNumber = 0;
			int countUpperCase = 0;
			int countLowerCase = 0;
			int countOthers = 0;
			//パスワード
			char[] charList = password.ToCharArray();
			foreach (char c in charList)
			{
				//半角英数空白/~_^@.-*?
				if ((' ' > c) || ('~' < c))
				{
					checkResult = false;
					break;
				}
				else if ('0' <= c && '9' >= c)
				{
					countNumber++;
				}
				else if ('A' <= c && 'Z' >= c)
				{
					countUpperCase++;
				}
				else if ('a' <= c && 'z' >= c)
				{
					countLowerCase++;
				}
				else
				{
					countOthers++;
				}
			}
			//3種類以上を満たすか
			if (checkResult)
			{
				// At least 3 of the 4 classes (digit, upper, lower, other printable) must appear.
				// "Abcdef1" has 3 and passes, while "abcdef12" has 2 and fails.
				int countOfType = 0;
				if (0 < countNumber)
				{
					countOfType++;
				}
				if (0 < countUpperCase)
				{
					countOfType++;
				}
				if (0 < countLowerCase)
				{
					countOfType++;
				}
				if (0 < countOthers)
				{
					countOfType++;
				}
				if (3 > countOfType)
				{
					checkResult = false;
				}
			}
			return checkResult;
		}

		/// <summary>次のページに移動できる場合のみtrue</summary>
		/// <returns>次のページに移動できる場合のみtrue</returns>
		private bool CanLeavePageCancel()
		{
			//次のページに移動できる場合のみtrue
			bool canLeavePage = true;
			//編集中の場合
			bool isEditing = IsEditing();
			// Asks only if a text box has been validated since EnterPage; otherwise Cancel leaves
			// at once.
			if (isEditing)
			{
				//メッセージ(OK/キャンセル)を取得
				string message = Messages.AccountSettingControl_ConfirmCancel;
				// Button2 is Cancel here, so by default the user stays on the page.
				DialogResult confirmResult = MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
				if (DialogResult.OK != confirmResult)
				{
					canLeavePage = false;
				}
			}
			//Cancelした場合
			if (canLeavePage)
			{
				// Runs whenever the page is left through Cancel, whether or not there were edits.
				AccountFormIF.Cancel();
			}
			return canLeavePage;
		}

		/// <summary>ページ終了</summary>
		/// <param name="pageData">ページデータ</param>
		public override void LeavePage(PageData pageData)
		{
			// Copies the result that the last successful CanLeavePage kept.
			PageResult = m_workPageResult;
		}

		/// <summary>編集中の場合はTrueを返す</summary>
		/// <returns>編集中の場合はTrue</returns>
		public override bool IsEditing()
		{
			// Cleared at the end of EnterPage and set by every TextValidating handler, even when
			// the text did not change.
			return m_editing;
		}

		/// <summary>OKボタンクリック</summary>
		/// <param name="sender">object</param>
		/// <param name="e">EventArgs</param>
		private void ClickButtonOK(object sender, EventArgs e)
		{
			m_workPageResult = PageResult.OK;
			// Only raises the event; validation and the commit happen later, in CanLeavePage.
			OnPageClosed(EventArgs.Empty);
		}

		/// <summary>キャンセルボタンクリック</summary>
		/// <param name="sender">object</param>
		/// <param name="e">EventArgs</param>
		private void ClickButtonCancel(object sender, EventArgs e)
		{
			m_workPageResult = PageResult.Cancel;
			OnPageClosed(EventArgs.Empty);
		}

		/// <summary>ユーザ名テキストボックスのテキスト変更イベント</summary>
		/// <param name="sender">object</param>
		/// <param name="e">CustomTextBoxTextChangingEventArgs</param>
		private void TextChangingTextBoxUserName(object sender, CustomTextBoxTextChangingEventArgs e)
		{
			//入力スピードの速いタイピングや、コピー＆ペーストでの入力は、KeyPress処理(入力時のみのチェック)をすり抜けることがある。
			//TextChangingイベント(入力時、上書きコピー･ペースト時、Del･BackSpaceでの削除時のチェック)でチェック
			bool checkResult = ItemHelper.CheckEditing("ACCOUNT_USER_NAME", e.NextText);
			//エラーがある場合
			if (!checkResult)
			{
				// Cancelling keeps the box's previous text, so typed or pasted input that fails
				// the item rule never appears.
				e.Cancel = true;
			}
		}

		/// <summary>ユーザ名テキストボックスのフォーカス移動イベント</summary>
		/// <param name="sender">object</param>
		/// <param name="e">CustomTextBoxTextValidatingEventArgs</param>
		private void TextValidatingTextBoxUserName(object sender, CustomTextBoxTextValidatingEventArgs e)
		{
			//入力文字チェック
			bool checkResult = ItemHelper.CheckEdited("ACCOUNT_USER_NAME", e.NextText);
			//NGの場合
			if (!checkResult)
			{
				//メッセージ(E20753)を取得
				string message = MessageDefine.ERRCODE2DEFMSG[20753ul];
				// The balloon shows the same code, 20753, that CheckSetting reports for a bad user
				// name.
				DataSet messageSet = MessageHelper.MakeErrorSet(20753ul, 0ul, new object[0]);
				//吹き出しを表示する
				string title = Properties.Resources.AccountSettingControl_m_toolTipUserName_Title;
				MessageHelper.SetBalloon(m_textUserName, m_toolTipUserName, messageSet, title);
			}
			//削除
			else
			{
				// An empty tooltip text removes any earlier balloon once the name is valid again.
				m_toolTipUserName.SetToolTip(m_textUserName, string.Empty);
			}
			m_editing = true;
		}

		/// <summary>旧パスワードテキストボックスのテキスト変更イベント</summary>
		/// <param name="sender">object</param>
		/// <param name="e">CustomTextBoxTextChangingEventArgs</param>
		private void TextChangingTextBoxPasswordOld(object sender, CustomTextBoxTextChangingEventArgs e)
		{
			//入力スピードの速いタイピングや、コピー＆ペーストでの入力は、KeyPress処理(入力時のみのチェック)をすり抜けることがある。
			//TextChangingイベント(入力時、上書きコピー･ペースト時、Del･BackSpaceでの削除時のチェック)でチェック
			bool checkResult = ItemHelper.CheckEditing("ACCOUNT_PASSWORD", e.NextText);
			//エラーがある場合
			if (!checkResult)
			{
				e.Cancel = true;
			}
		}

		/// <summary>旧パスワードテキストボックスのフォーカス移動イベント</summary>
		/// <param name="sender">object</param>
		/// <param name="e">CustomTextBoxTextValidatingEventArgs</param>
		private void TextValidatingTextBoxPasswordOld(object sender, CustomTextBoxTextValidatingEventArgs e)
		{
			// Only marks the page as edited; the old password is checked just once, when leaving
			// with OK.
			m_editing = true;
		}

		/// <summary>新パスワードテキストボックスのテキスト変更イベント</summary>
		/// <param name="sender">object</param>
		/// <param name="e">CustomTextBoxTextChangingEventArgs</param>
		private void TextChangingTextBoxPasswordNew(object sender, CustomTextBoxTextChangingEventArgs e)
		{
			//入力スピードの速いタイピングや、コピー＆ペーストでの入力は、KeyPress処理(入力時のみのチェック)をすり抜けることがある。
			//TextChangingイベント(入力時、上書きコピー･ペースト時、Del･BackSpaceでの削除時のチェック)でチェック
			bool checkResult = ItemHelper.CheckEditing("ACCOUNT_PASSWORD", e.NextText);
			//エラーがある場合
			if (!checkResult)
			{
				e.Cancel = true;
			}
		}

		/// <summary>新パスワードテキストボックスのフォーカス移動イベント</summary>
		/// <param name="sender">object</param>
		/// <param name="e">CustomTextBoxTextValidatingEventArgs</param>
		private void TextValidatingTextBoxPasswordNew(object sender, CustomTextBoxTextValidatingEventArgs e)
		{
			//入力文字チェック
			bool checkResult = true;
			//新規ユーザ作成、パスワードを更新しない場合はチェックしない。
			if (!string.IsNullOrEmpty(e.NextText))
			{
				// An empty value is not checked, because an empty new password keeps the current
				// one for an existing account.
				checkResult = ItemHelper.CheckEdited("ACCOUNT_PASSWORD", e.NextText);
			}
			//NGの場合
			if (!checkResult)
			{
				//メッセージ(E20754)を取得
				string message = MessageDefine.ERRCODE2DEFMSG[20754ul];
				DataSet messageSet = MessageHelper.MakeErrorSet(20754ul, 0ul, new object[0]);
				//吹き出しを表示する
				string title = Properties.Resources.AccountSettingControl_m_toolTipPasswordNew_Title;
				MessageHelper.SetBalloon(m_textPasswordNew, m_toolTipPasswordNew, messageSet, title);
			}
			//削除
			else
			{
				// Clears an earlier balloon once the value is valid or empty.
				m_toolTipPasswordNew.SetToolTip(m_textPasswordNew, string.Empty);
			}
			m_editing = true;
		}

		/// <summary>新パスワード(確認)テキストボックスのテキスト変更イベント</summary>
		/// <param name="sender">object</param>
		/// <param name="e">CustomTextBoxTextChangingEventArgs</param>
		private void TextChangingTextBoxPasswordConfirm(object sender, CustomTextBoxTextChangingEventArgs e)
		{
			//入力スピードの速いタイピングや、コピー＆ペーストでの入力は、KeyPress処理(入力時のみのチェック)をすり抜けることがある。
			//TextChangingイベント(入力時、上書きコピー･ペースト時、Del･BackSpaceでの削除時のチェック)でチェック
			bool checkResult = ItemHelper.CheckEditing("ACCOUNT_PASSWORD", e.NextText);
			//エラーがある場合
			if (!checkResult)
			{
				// Rejects confirmation input with the same password item rule as the other
				// password boxes.
				e.Cancel = true;
			}
		}

		/// <summary>新パスワード(確認)テキストボックスのフォーカス移動イベント</summary>
		/// <param name="sender">object</param>
		/// <param name="e">CustomTextBoxTextValidatingEventArgs</param>
		private void TextValidatingTextBoxPasswordConfirm(object sender, CustomTextBoxTextValidatingEventArgs e)
		{
			// Whether the confirmation matches is checked only in CheckSetting.
			m_editing = true;
		}
	}
}
