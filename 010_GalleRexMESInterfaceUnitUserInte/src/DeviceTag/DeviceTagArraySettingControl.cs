/*
 * Edits the array settings of one device tag, whose ID the caller sets: the array size, the array
 * type code, the block-array flag and the block size. EnterPage loads a DEVICE_TAGS_ARRAY table
 * through DeviceTagArrayFormIF into m_dataSet, and DataToView copies it into the controls;
 * ViewToData copies the controls back and calls SetData. The OK and Cancel buttons record a
 * PageResult and raise OnPageClosed. CanLeavePage then writes the view back and either validates
 * and commits (OK) or confirms and discards (anything else), and LeavePage publishes the recorded
 * result. Two ignore flags stop the combo and checkbox handlers from reacting to values the code
 * sets itself, and m_editing tracks user edits.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Resources;
using System.Windows.Forms;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;

using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;
using System.Collections.Generic;
using BLInterface = GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;


namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.DeviceTag
{
	public partial class DeviceTagArraySettingControl : PageControl
	{
        public DeviceTagArraySettingControl()
        {
            // InitializeComponent must run first because Initialize reads and configures the
            // designer-created controls.
            InitializeComponent();
            Initialize();
        }

        private void Initialize()
        {
            // Ties the designer's OK and Cancel buttons to the page's accept and cancel buttons.
            this.AcceptButton = this.m_buttonOK;
            this.CancelButton = this.m_buttonCancel;

            // ID starts at 0, and every DeviceTagArrayFormIF and DeviceTagListFormIF call is keyed
            // by it, so the caller must set ID before EnterPage.
            this.ID = 0;
            this.Order = 0;

            // Both flags start false so user changes to the combo and checkbox reach their
            // handlers.
            m_ignoreChangedArrayType = false;
            m_ignoreChangedUseArrayBlockSize = false;

            // The combo is filled before any SelectedValue assignment in SetArrayType, so the
            // stored type code can be found among its items.
            DeviceTagCommon.SetComboArrayType(this.m_comboArrayType);

            // The array size box takes its limit from the ARY_SZ item, but the block size box uses
            // the BLOCK_SIZE item, the same key its change and validation checks use.
            m_numericUpDownArraySize.MaxLength = ItemHelper.GetMaxLength("ARY_SZ");
            m_numericUpDownArrayBlockSize.MaxLength = ItemHelper.GetMaxLength("BLOCK_SIZE");

            // Fills m_control with pairs of a DEVICE_TAGS_ARRAY column name and the control that
            // shows that column.
            m_control = new List<PageControl.ControlField>()
            {
                new PageControl.ControlField("ARY_SZ", m_numericUpDownArraySize),
                new PageControl.ControlField("ARY_TYP_CD", m_comboArrayType),
                new PageControl.ControlField("ARY_BLK_FG", m_checkUseArrayBlockSize),
                new PageControl.ControlField("ARY_BLK_SZ", m_numericUpDownArrayBlockSize)
            };
        }

        /// <summary>
        /// ID
        /// </summary>
        public ushort ID
        {
            get;
            set;
        }

        public ushort Order
        {
            get;
            set;
        }

        /// <summary>
        /// 初期処理 
        /// </summary>
        public override void LoadResource()
        {
            ResourceManager resources = Resources.ResourceManager;
            ResourceHelper.LoadResource(resources, this);
        }

        /// <summary>
        /// 画面初期化時処理
        /// </summary>
        public override void EnterPage(PageData pageData)
        {
            DataSet data;
            // The data set returned by Init is discarded; the values shown come from the separate
            // GetData call inside DataToView.
            BLInterface.DeviceTagArrayFormIF.Init(this.ID, out data);

            this.DataToView();

            // Runs after DataToView so the block size is recalculated from the loaded array size
            // and type whenever the block flag is off.
            this.UpdateArrayBlockSize();

            // Cleared last, after the loading steps, so the page starts as unedited even if
            // loading raised the handlers that set m_editing.
            m_editing = false;
        }

        /// <summary>
        /// データの表示
        /// </summary>
        private void DataToView()
        {
            //formから概要情報取得
            BLInterface.DeviceTagArrayFormIF.GetData(this.ID, out m_dataSet);

            DataTable dataTable = m_dataSet.Tables["DEVICE_TAGS_ARRAY"];

            // Each row overwrites the same controls, so with several rows the last one is shown,
            // and with none the controls keep their previous text. The unboxing casts need ARY_SZ,
            // ARY_TYP_CD and ARY_BLK_FG stored as ushort and ARY_BLK_SZ as decimal.
            foreach (DataRow dataRow in dataTable.Rows)
            {
                //配列サイズ
                this.m_numericUpDownArraySize.Text = ((ushort)dataRow["ARY_SZ"]).ToString();

                //配列タイプ
                this.SetArrayType((ushort)dataRow["ARY_TYP_CD"], false);

                //ブロック配列有無
                this.SetUseArrayBlockSize((ushort)dataRow["ARY_BLK_FG"], false);

                //ブロック配列のサイズ
                this.m_numericUpDownArrayBlockSize.Text = ((decimal)dataRow["ARY_BLK_SZ"]).ToString();
            }
        }

        /// <summary>
        /// データの反映
        /// </summary>
        private void ViewToData()
        {
            //formに概要情報をセット
            DataTable dataTable = m_dataSet.Tables["DEVICE_TAGS_ARRAY"];

            // Writes the controls into every row, then passes the whole set to SetData; m_dataSet
            // must already be loaded by DataToView.
            foreach (DataRow dataRow in dataTable.Rows)
            {
                //配列サイズ
                if (!String.IsNullOrEmpty(m_numericUpDownArraySize.Text))
                {
                    ushort arraySize = 0;
                    // Text that does not parse as a ushort, such as "70000", leaves the old ARY_SZ
                    // value in the row instead of failing.
                    if (ushort.TryParse(m_numericUpDownArraySize.Text, out arraySize))
                    {
                        dataRow["ARY_SZ"] = arraySize;
                    }
                }

                //配列タイプ
                dataRow["ARY_TYP_CD"] = (ushort)m_comboArrayType.SelectedValue;

                //ブロック配列有無
                dataRow["ARY_BLK_FG"] = GetUseArrayBlockSize();

                //ブロック配列のサイズ
                if (!String.IsNullOrEmpty(m_numericUpDownArrayBlockSize.Text))
                {
                    // Unlike the array size, this uses decimal.Parse, so non-numeric text would
                    // throw rather than be skipped.
                    dataRow["ARY_BLK_SZ"] = decimal.Parse(m_numericUpDownArrayBlockSize.Text);
                }
            }

            //formに登録
            BLInterface.DeviceTagArrayFormIF.SetData(this.ID, m_dataSet);
        }

        /// <summary>
        /// 配列タイプ更新
        /// </summary>
        /// <param name="arrayType"></param>
        /// <param name="updateArrayBlockSize"></param>
        private void SetArrayType(ushort arrayType, bool updateArrayBlockSize)
        {
            // Raised so the SelectionChanging event caused by setting SelectedValue returns early
            // in SelectionChangingComboArrayType instead of re-entering this method.
            m_ignoreChangedArrayType = true;

            m_comboArrayType.SelectedValue = arrayType;

            //配列タイプがデータ配列(ブロック配列)だったら活性化
            if (arrayType == 2)
            {
                // Only type code 2 enables the block-array panel (checkbox plus block size); any
                // other code disables the whole panel but leaves the checkbox state as it is.
                m_panelBlockArray.Enabled = true;
            }
            else
            {
                m_panelBlockArray.Enabled = false;
            }

            //ブロック配列のサイズ更新
            if (updateArrayBlockSize)
            {
                // Only user-driven calls pass true; the load path in DataToView passes false
                // because EnterPage calls UpdateArrayBlockSize itself afterwards.
                UpdateArrayBlockSize();
            }

            m_ignoreChangedArrayType = false;
        }

        /// <summary>
        /// ブロック配列指定更新
        /// </summary>
        /// <param name="value"></param>
        /// <param name="updateArrayBlockSize"></param>
        private void SetUseArrayBlockSize(ushort value, bool updateArrayBlockSize)
        {
            // Raised so the CheckedChanged event caused by setting Checked below is ignored by
            // CheckedChangedCheckUseArrayBlockSize.
            m_ignoreChangedUseArrayBlockSize = true;

            //ブロック配列指定有だったらブロック配列のサイズを操作可能にする
            //替わりにツールチップが消えてしまうので、ブロック配列のサイズを表示＆ツールチップの再表示され、その際、ツールチップが不要ならクリアするのでOKとする。
            if (1 == value)
            {
                // Only value 1 checks the box; 0 or any other code unchecks it. The block size
                // panel sits inside m_panelBlockArray, so it is usable only when both panels are
                // enabled.
                m_checkUseArrayBlockSize.Checked = true;
                m_panelArrayBlockSize.Enabled = true;
            }
            else
            {
                m_checkUseArrayBlockSize.Checked = false;
                m_panelArrayBlockSize.Enabled = false;
            }

            if (updateArrayBlockSize)
            {
                UpdateArrayBlockSize();
            }

            m_ignoreChangedUseArrayBlockSize = false;
        }

        /// <summary>
        /// ブロック配列指定の値を取得
        /// </summary>
        /// <returns></returns>
        private ushort GetUseArrayBlockSize()
        {
            // Maps the checkbox to 1 or 0, the reverse of SetUseArrayBlockSize for those two
            // codes.
            ushort value = 0;

            if (m_checkUseArrayBlockSize.Checked)
            {
                value = 1;
            }

            return value;
        }

        /// <summary>
        /// 別の画面に遷移できるか？
        /// </summary>
        /// <returns></returns>
        public override bool CanLeavePage(PageData pageData)
        {
            // Balloons are hidden before any message box the checks below may show.
            this.HideBalloon();

            bool ret = true;

            // Runs before either branch, so both the OK and the cancel path first store the
            // on-screen values through SetData.
            ViewToData();

            // Any result other than OK, including None when no button was pressed, takes the
            // cancel path.
            if (PageResult.OK == m_workPageResult)
            {
                ret = CanLeavePageOK();
            }
            else
            {
                ret = CanLeavePageCancel();
            }

            if (ret == false)
            {
                // A refused leave resets the result, so a later attempt without a button press
                // follows the cancel path.
                m_workPageResult = PageResult.None;
            }

            return ret;
        }

        /// <summary>
        /// OKで別の画面に遷移できるか？
        /// </summary>
		/// <returns></returns>
        private bool CanLeavePageOK()
        {
			// The checks run in order and each failure shows its message, focuses the offending
			// box and returns false early, so Commit is reached only when all of them pass.
			bool ret = true;
            //未入力チェック
            string tooltip = m_toolTipArraySize.GetToolTip(m_numericUpDownArraySize);
            // A non-empty tooltip means TextValidatingArraySize left an error balloon on the box,
            // and that tooltip text is reused as the error message.
            if (String.Empty != tooltip)
            {
                MessageHelper.ShowError(this, tooltip);
                m_numericUpDownArraySize.Focus();
                return false;
            }

            // An empty array size skips the size limits below.
            if (String.Empty != m_numericUpDownArraySize.Text)
            {
                // The size limits apply only when CheckInMInsertUse reports true.
                bool checkInMInsert = CheckInMInsertUse(); // MInsertで使用中か
                if (checkInMInsert)
                {
                    // For example, 1001 is rejected with error 22044, while 1000 passes on to the
                    // field size check.
                    if (Convert.ToUInt16(m_numericUpDownArraySize.Text) > 1000)
                    {
                        using (DataSet dataSet = MessageHelper.MakeErrorSet(22044, 0))
                        {
                            MessageHelper.ShowError(this, dataSet, string.Empty);
                            m_numericUpDownArraySize.Focus();
                            return false;
                        }
                    }
                    if (!CheckInFieldRecordSize())
                    {
                        using (DataSet dataSet = MessageHelper.MakeErrorSet(22045, 0))
                        {
                            MessageHelper.ShowError(this, dataSet, string.Empty);
                            m_numericUpDownArraySize.Focus();
                            return false;
                        }
                    }
                }
            }
            // In WinForms a child reports Enabled as false while its parent panel is disabled, so
            // this check runs only for array type code 2, whether or not the box is checked.
            if(m_checkUseArrayBlockSize.Enabled)
            {
                //ブロック配列のサイズのチェック
                bool isEdited;
                // Uses the same BLOCK_SIZE check and error 22029 as TextValidatingArrayBlockSize.
                isEdited = ItemHelper.CheckEdited("BLOCK_SIZE", m_numericUpDownArrayBlockSize.Text);

                if (!isEdited)
                {
                    using (DataSet dataSet = MessageHelper.MakeErrorSet(22029, 0))
                    {
                        MessageHelper.ShowError(this, dataSet, string.Empty);
                        m_numericUpDownArrayBlockSize.Focus();
                        return false;
                    }
                }
            }

            //編集中かどうか
            if (this.IsEditing())
            {
				DataSet parentDataSet;
				// Only when the page was edited: the result of CheckDeviceTagUpdate and its
				// parentDataSet go to DeleteParentError with FormKeyList; a false return shows the
				// error and keeps the page open.
				if (!DeleteParentError(this.FormKeyList, BLInterface.DeviceTagFormIF.CheckDeviceTagUpdate(new ushort[] { this.ID }, out parentDataSet), ref parentDataSet))
				{
					MessageHelper.ShowError(this, parentDataSet, 1, Messages.DefaultToolErrorMsg_0018);
					return false;
				}

                //使用中チェック
                if (!CheckInUse())
                {
                    return false;
                }
            }
            // ret is never set false in this method, so this is reached only when every check has
            // passed.
            if (ret == true)
            {
                //OK押下、チェックOKならテンポラリに格納
                BLInterface.DeviceTagArrayFormIF.Commit(this.ID, this.m_dataSet);
            }
			return ret;
        }

        /// <summary>
        /// Cancelで画面遷移できるか？
        /// </summary>
		/// <returns></returns>
        private bool CanLeavePageCancel()
        {
			// Without edits the page closes at once; with edits the user must confirm, and the
			// default button is Cancel.
			bool ret = true;
            //編集中かどうか
            if (this.IsEditing())
            {
                string msg = Messages.DeviceTagArraySettingControl_ConfirmCancel;

                DialogResult answer = MessageHelper.ShowConfirm(this, msg, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                if (DialogResult.OK != answer)
                {
                    ret = false;
                }
            }
            // Reached only when nothing was edited or the user answered OK.
            if (ret == true)
            {
                //Cancel押下、キャンセルならテンポラリ削除
                BLInterface.DeviceTagArrayFormIF.Cancel();
            }
			return ret;
        }

        /// <summary>
        /// 別の画面に遷移したとき
        /// </summary>
        public override void LeavePage(PageData pageData)
        {
            // Copies the recorded button result only after CanLeavePage has allowed leaving.
            this.PageResult = m_workPageResult;
        }

        /// <summary>
        /// 編集しているかどうか
        /// </summary>
        public override bool IsEditing()
        {
            return m_editing;
        }

        /// <summary>
        /// ボタン(Cancel)押下時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickButtonCancel(object sender, System.EventArgs e)
        {
            // Recorded before OnPageClosed because CanLeavePage reads m_workPageResult to choose
            // its path.
            m_workPageResult = PageResult.Cancel;
            OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// ボタン(OK)押下時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickButtonOK(object sender, System.EventArgs e)
        {
            m_workPageResult = PageResult.OK;
            OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// 【配列サイズ】変更後処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextChangingArraySize(object sender, CustomTextBoxTextChangingEventArgs e)
        {
            bool isEditing;
            // Checked for each pending change; a rejected next text cancels the change, so the box
            // keeps its current text.
            isEditing = ItemHelper.CheckEditing("ARY_SZ", e.NextText);

            if (!isEditing)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 【配列サイズ】コントロール・フォーカス移動前処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextValidatingArraySize(object sender, CustomTextBoxTextValidatingEventArgs e)
        {
            //編集
            bool isEdited;
            // A failed check shows error 22028 as a balloon, and the balloon's tooltip text is
            // what CanLeavePageOK later looks for.
            isEdited = ItemHelper.CheckEdited("ARY_SZ", e.NextText);

            if (!isEdited)
            {
                using (DataSet dataSet = MessageHelper.MakeErrorSet(22028, 0))
                {
                    string info = Resources.DeviceTagArraySettingControl_m_toolTipArraySize;

                    MessageHelper.SetBalloon(m_numericUpDownArraySize, m_toolTipArraySize, dataSet, info);
                }
            }
            else
            {
                // Clearing the tooltip on success is what lets the empty-string check in
                // CanLeavePageOK pass.
                m_toolTipArraySize.SetToolTip(m_numericUpDownArraySize, string.Empty);
            }
            // Runs whatever the check result was, normalizing the text through Decimal.Parse (for
            // example "007" becomes "7"), so any non-empty text reaching here must parse as a
            // decimal.
            if (String.Empty != e.NextText)
            {
                ((CustomTextBox)sender).Text = Decimal.Parse(e.NextText).ToString();
            }

            // Any validation counts as an edit, even if the text did not change.
            m_editing = true;
        }

        /// <summary>
        /// 選択の変更のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectionChangingComboArrayType(object sender, CustomComboBoxSelectionChangingEventArgs e)
        {
            // Set while SetArrayType assigns the value itself, which stops recursion.
            if (m_ignoreChangedArrayType)
            {
                return;
            }

            //値
            ushort value = (ushort)e.NextSelectedValue;

            //配列タイプのブロック配列
            if(value == 2)
            {
                // Both branches make the same call, which reapplies the value under the ignore
                // flag, toggles the panel and refreshes the block size.
                this.SetArrayType(value, true);
            }
            else
            {
                this.SetArrayType(value, true);
            }

            m_editing = true;
        }

        /// <summary>
        /// チェックのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckedChangedCheckUseArrayBlockSize(object sender, EventArgs e)
        {
            // Set while SetUseArrayBlockSize assigns Checked itself.
            if (m_ignoreChangedUseArrayBlockSize)
            {
                return;
            }

            //値
            if (m_checkUseArrayBlockSize.Checked)
            {
                this.SetUseArrayBlockSize(1, true);
            }
            else
            {
                // Turning the box off recalculates the block size through UpdateArrayBlockSize
                // before the tooltip is cleared.
                this.SetUseArrayBlockSize(0, true);
                //ブロック配列のサイズを無効にする前提で、ツールチップをクリアする
                m_toolTipArrayBlockSize.SetToolTip(m_numericUpDownArrayBlockSize, string.Empty);
            }

            m_editing = true;
        }

        /// <summary>
        /// 【ブロック配列のサイズ】変更後処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextChangingArrayBlockSize(object sender, CustomTextBoxTextChangingEventArgs e)
        {
            bool isEditing;
            // Same gate as TextChangingArraySize, but for the BLOCK_SIZE item.
            isEditing = ItemHelper.CheckEditing("BLOCK_SIZE", e.NextText);

            if (!isEditing)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 【ブロック配列のサイズ】コントロール・フォーカス移動前処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextValidatingArrayBlockSize(object sender, CustomTextBoxTextValidatingEventArgs e)
        {
            //編集
            bool isEdited;
            // Mirrors TextValidatingArraySize, with error 22029 and the block size tooltip.
            isEdited = ItemHelper.CheckEdited("BLOCK_SIZE", e.NextText);

            if (!isEdited)
            {
                using (DataSet dataSet = MessageHelper.MakeErrorSet(22029, 0))
                {
                    string info = Resources.DeviceTagArraySettingControl_m_toolTipArrayBlockSize;

                    MessageHelper.SetBalloon(m_numericUpDownArrayBlockSize, m_toolTipArrayBlockSize, dataSet, info);
                }
            }
            else
            {
                m_toolTipArrayBlockSize.SetToolTip(m_numericUpDownArrayBlockSize, string.Empty);
            }
            if (String.Empty != e.NextText)
            {
                ((CustomTextBox)sender).Text = Decimal.Parse(e.NextText).ToString();
            }

            m_editing = true;
        }

        /// <summary>
        /// ブロック配列のサイズの更新
        /// </summary>
        private void UpdateArrayBlockSize()
        {
            //ブロック配列指定
            ushort blockArrayCode = this.GetUseArrayBlockSize();

            //ブロック配列のチェックがoffだったら
            if (1 != blockArrayCode)
            {
                // The view is stored first so GetMinArrayBlockSize works from the current
                // on-screen array settings. If the checkbox is on, the user's block size text is
                // left untouched.
                this.ViewToData();

                //backgroundの値を現在の配列サイズに反映
                object value = BLInterface.DeviceTagArrayFormIF.GetMinArrayBlockSize(this.ID).ToString();

                bool isEdited;
                // The minimum comes back as text; if the BLOCK_SIZE check rejects it, the box
                // shows "0" instead.
                isEdited = ItemHelper.CheckEdited("BLOCK_SIZE", value);

                //blockArray.blockSizeが0でなかったら
                if (isEdited)
                {
                    m_numericUpDownArrayBlockSize.Text = value.ToString();
                }
                else
                {
                    //0だったらブロック配列のサイズは0になる
                    m_numericUpDownArrayBlockSize.Text = "0";
                }
            }
            // Cleared in every case, because the text was either replaced here or the box was just
            // re-enabled by the checkbox.
            m_toolTipArrayBlockSize.SetToolTip(m_numericUpDownArrayBlockSize, string.Empty);
        }

        /// <summary>
        /// 使用中かチェック
        /// </summary>
        /// <returns></returns>
        private bool CheckInUse()
        {
            bool ret = true;
            DataSet dataSet;
            // When CheckDeviceTagDelete returns false, its dataSet feeds message 9731 in a
            // confirmation; the method returns false only if the user answers something other than
            // OK.
            if (!BLInterface.DeviceTagListFormIF.CheckDeviceTagDelete(new ushort[] { this.ID }, out dataSet))
            {
                string msg = Messages.DeviceTagArraySettingControl_ConfirmChange_InUse;
                string editMsg = MessageHelper.MakeMessage(msg, 9731, dataSet);

                DialogResult answer = MessageHelper.ShowConfirm(this, editMsg, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                if (DialogResult.OK != answer)
                {
                    ret = false;
                }
            }
            return ret;
        }
        /// <summary>
        /// MInsert側で使用しているか？
        /// </summary>
        /// <returns></returns>
        private bool CheckInMInsertUse()
        {
            bool ret = false;
            DataSet dataSet;
            // True only when CheckDeviceTagDelete returns false and CheckDeviceTagDBCommunication
            // then returns true; otherwise false.
            bool checkResult = BLInterface.DeviceTagListFormIF.CheckDeviceTagDelete(new ushort[] { this.ID }, out dataSet);
            if (!(checkResult))
            {
                ret = BLInterface.DeviceTagListFormIF.CheckDeviceTagDBCommunication(new ushort[] { this.ID });
            }
            return ret;
        }
        /// <summary>
        /// 材料のフィールドレコードサイズをチェック
        /// </summary>
        /// <returns>チェックOKならtrue</returns>
        private bool CheckInFieldRecordSize()
        {
            bool ret = false;

            ushort arrySize = 0;//入力された配列サイズ
            ushort fieldSize = 0;//材料の入力された値の合計の値(値はbyte型)
            BLInterface.DeviceTagListFormIF.CheckFieldSize(ID, out fieldSize);
            // The caller has already ensured the text is not empty before this parse.
            arrySize = UInt16.Parse(m_numericUpDownArraySize.Text); 
            // ushort operands are promoted to int, so the product cannot overflow. For example,
            // 1000 × 10 = 10000 passes, while 1000 × 11 = 11000 fails.
            if (10240 >= (arrySize * fieldSize))
            {
                return true;
            }

            return ret;
        }

        public override void SwitchShowBalloon()
        {
            // Switches the balloon of each of the two boxes through MessageHelper.
            MessageHelper.SwitchShowBalloon(m_numericUpDownArraySize, m_toolTipArraySize);
            MessageHelper.SwitchShowBalloon(m_numericUpDownArrayBlockSize, m_toolTipArrayBlockSize);
        }

        public override void HideBalloon()
        {
            // Both Tags are set to false before the switch; CanLeavePage calls this first to clear
            // the balloons.
            m_toolTipArrayBlockSize.Tag = false;
            m_toolTipArraySize.Tag = false;
            this.SwitchShowBalloon();
        }

        /// <summary>
        /// 画面遷移時にForm管理クラスに引き渡すｷｰのリスト
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public List<FormKeys> FormKeyList
        {
            // Hidden from the designer and its serialization, and passed to DeleteParentError
            // during the OK checks.
            get;
            set;
        }

        /// <summary>
        /// Holds the button choice from the click until LeavePage copies it to PageResult, or until
        /// a refused leave resets it to None.
        /// </summary>
        private PageResult m_workPageResult;
        /// <summary>
        /// Filled by GetData in DataToView and shared by ViewToData, SetData and Commit.
        /// </summary>
        private DataSet m_dataSet;

        /// <summary>
        /// Each flag is true only while SetArrayType or SetUseArrayBlockSize is running.
        /// </summary>
        private bool m_ignoreChangedArrayType;
        private bool m_ignoreChangedUseArrayBlockSize;

        /// <summary>
        /// Set by any of the user handlers and cleared at the end of EnterPage.
        /// </summary>
        private bool m_editing;
	}
}
