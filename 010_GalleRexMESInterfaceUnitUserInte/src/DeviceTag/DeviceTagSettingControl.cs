/*
 * Edits one device tag: its name, comment, write-protect and array flags in a single tag row, and
 * its elements in a grid bound to a DataView of the element table. EnterPage loads a DataSet
 * through DeviceTagFormIF.Init, the handlers write every edit straight into it and set m_editing,
 * and CanLeavePage either checks and commits it or cancels it, then drops it. The grid always ends
 * in one blank row that becomes an element when typed into; blank rows are removed before data
 * goes to DeviceTagFormIF and put back afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.LabelImport;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.DeviceTag
{
    /// <summary>
    /// デバイスタグ設定画面：タグ名・コメント・書込み禁止・配列と、デバイスタグ要素の一覧を編集する
    /// </summary>
    public class DeviceTagSettingControl : PageControl
    {
        #region フィールド
        private System.ComponentModel.IContainer components;
        private GroupTitleLabel m_labelSection;
        private Label m_labelCaption;
        private Label m_labelDeviceTagName;
        private CustomTextBox m_textDeviceTagName;
        private Label m_labelComment;
        private CustomTextBox m_textComment;
        private GroupTitleLabel m_labelSectionWriteProtect;
        private CheckBox m_checkWriteProtect;
        private GroupTitleLabel m_labelSectionArray;
        private CheckBox m_checkUseArray;
        private Label m_labelArraySetting;
        private Button m_buttonArraySetting;
        private GroupTitleLabel m_deviceTagList;
        private CustomDataGridView m_gridElement;
        private DataGridViewTextBoxColumn m_columnElementName;
        private CustomComboBoxColumn m_columnElementAccessDevice;
        private DataGridViewTextBoxColumn m_columnElementMemoryHead;
        private CustomComboBoxColumn m_columnElementDataType;
        private DataGridViewTextBoxColumn m_columnElementStringSize;
        private Button m_buttonDeleteElement;
        private Button m_buttonOK;
        private Button m_buttonCancel;
        private ContextMenuStrip m_menu;
        private ToolStripMenuItem m_menuDelete;
        private ToolStripMenuItem m_menuImportGlobalLabel;
        private ToolStripMenuItem m_menuImportDeviceComment;

        /// <summary>編集中のデバイスタグのデータ</summary>
        private DataSet m_dataSet;
        /// <summary>要素一覧（削除されていない要素を順番に表示）</summary>
        private DataView m_viewElement;
        /// <summary>ページの終了理由</summary>
        private PageResult m_workPageResult;
        /// <summary>編集したか</summary>
        private bool m_editing;
        #endregion

        #region イニシャライズ コンポーネント
        /// <summary>
        /// イニシャライズ コンポーネント
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_labelSection = new GroupTitleLabel();
            this.m_labelCaption = new Label();
            this.m_labelDeviceTagName = new Label();
            this.m_textDeviceTagName = new CustomTextBox();
            this.m_labelComment = new Label();
            this.m_textComment = new CustomTextBox();
            this.m_labelSectionWriteProtect = new GroupTitleLabel();
            this.m_checkWriteProtect = new CheckBox();
            this.m_labelSectionArray = new GroupTitleLabel();
            this.m_checkUseArray = new CheckBox();
            this.m_labelArraySetting = new Label();
            this.m_buttonArraySetting = new Button();
            this.m_deviceTagList = new GroupTitleLabel();
            this.m_gridElement = new CustomDataGridView();
            this.m_columnElementName = new DataGridViewTextBoxColumn();
            this.m_columnElementAccessDevice = new CustomComboBoxColumn();
            this.m_columnElementMemoryHead = new DataGridViewTextBoxColumn();
            this.m_columnElementDataType = new CustomComboBoxColumn();
            this.m_columnElementStringSize = new DataGridViewTextBoxColumn();
            this.m_buttonDeleteElement = new Button();
            this.m_buttonOK = new Button();
            this.m_buttonCancel = new Button();
            this.m_menu = new ContextMenuStrip(this.components);
            this.m_menuDelete = new ToolStripMenuItem();
            this.m_menuImportGlobalLabel = new ToolStripMenuItem();
            this.m_menuImportDeviceComment = new ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridElement)).BeginInit();
            this.m_menu.SuspendLayout();
            this.SuspendLayout();
            // 
            // 見出しと基本項目
            // 
            SetSection(this.m_labelSection, "m_labelSection", 10);
            this.m_labelCaption.Location = new Point(10, 35);
            this.m_labelCaption.Name = "m_labelCaption";
            this.m_labelCaption.Size = new Size(870, 20);
            SetLabel(this.m_labelDeviceTagName, "m_labelDeviceTagName", 10, 63);
            this.m_textDeviceTagName.Location = new Point(140, 60);
            this.m_textDeviceTagName.Name = "m_textDeviceTagName";
            this.m_textDeviceTagName.Size = new Size(300, 20);
            this.m_textDeviceTagName.TabIndex = 1;
            this.m_textDeviceTagName.TextValidating += new CustomTextBox.TextValidatingEventHandler(this.TextValidatingDeviceTagName);
            SetLabel(this.m_labelComment, "m_labelComment", 450, 63);
            this.m_textComment.Location = new Point(580, 60);
            this.m_textComment.Name = "m_textComment";
            this.m_textComment.Size = new Size(300, 20);
            this.m_textComment.TabIndex = 2;
            this.m_textComment.TextValidating += new CustomTextBox.TextValidatingEventHandler(this.TextValidatingComment);
            // 
            // 書込み禁止・配列
            // 
            SetSection(this.m_labelSectionWriteProtect, "m_labelSectionWriteProtect", 90);
            this.m_checkWriteProtect.Location = new Point(30, 115);
            this.m_checkWriteProtect.Name = "m_checkWriteProtect";
            this.m_checkWriteProtect.Size = new Size(400, 20);
            this.m_checkWriteProtect.TabIndex = 3;
            this.m_checkWriteProtect.CheckedChanged += new EventHandler(this.CheckedChangedTagItem);
            SetSection(this.m_labelSectionArray, "m_labelSectionArray", 140);
            this.m_checkUseArray.Location = new Point(30, 165);
            this.m_checkUseArray.Name = "m_checkUseArray";
            this.m_checkUseArray.Size = new Size(200, 20);
            this.m_checkUseArray.TabIndex = 4;
            this.m_checkUseArray.CheckedChanged += new EventHandler(this.CheckedChangedTagItem);
            SetLabel(this.m_labelArraySetting, "m_labelArraySetting", 240, 168);
            this.m_buttonArraySetting.Location = new Point(380, 162);
            this.m_buttonArraySetting.Name = "m_buttonArraySetting";
            this.m_buttonArraySetting.Size = new Size(120, 26);
            this.m_buttonArraySetting.TabIndex = 5;
            this.m_buttonArraySetting.Click += new EventHandler(this.ClickButtonArraySetting);
            // 
            // 要素一覧
            // 
            SetSection(this.m_deviceTagList, "m_deviceTagList", 195);
            this.m_gridElement.AutoGenerateColumns = false;
            this.m_gridElement.Columns.AddRange(new DataGridViewColumn[] {
                this.m_columnElementName,
                this.m_columnElementAccessDevice,
                this.m_columnElementMemoryHead,
                this.m_columnElementDataType,
                this.m_columnElementStringSize});
            this.m_gridElement.ContextMenuStrip = this.m_menu;
            this.m_gridElement.Location = new Point(10, 220);
            this.m_gridElement.Name = "m_gridElement";
            this.m_gridElement.RowHeadersWidth = 60;
            this.m_gridElement.Size = new Size(870, 320);
            this.m_gridElement.TabIndex = 6;
            this.m_gridElement.CellValueChanged += new DataGridViewCellEventHandler(this.CellValueChangedGridElement);
            this.m_gridElement.DataError += new DataGridViewDataErrorEventHandler(this.DataErrorGridElement);
            this.m_columnElementName.DataPropertyName = BLColumn.DeviceTag.ColumnElementName;
            this.m_columnElementName.Name = "m_columnElementName";
            this.m_columnElementName.Width = 220;
            this.m_columnElementAccessDevice.DataPropertyName = BLColumn.DeviceTag.ColumnAccessDeviceID;
            this.m_columnElementAccessDevice.Name = "m_columnElementAccessDevice";
            this.m_columnElementAccessDevice.Width = 200;
            this.m_columnElementMemoryHead.DataPropertyName = BLColumn.DeviceTag.ColumnMemoryHead;
            this.m_columnElementMemoryHead.Name = "m_columnElementMemoryHead";
            this.m_columnElementMemoryHead.Width = 140;
            this.m_columnElementDataType.DataPropertyName = BLColumn.DeviceTag.ColumnDataType;
            this.m_columnElementDataType.Name = "m_columnElementDataType";
            this.m_columnElementDataType.Width = 140;
            this.m_columnElementStringSize.DataPropertyName = BLColumn.DeviceTag.ColumnStringSize;
            this.m_columnElementStringSize.Name = "m_columnElementStringSize";
            this.m_columnElementStringSize.Width = 100;
            // 
            // ボタン
            // 
            SetButton(this.m_buttonDeleteElement, "m_buttonDeleteElement", 10, 7, this.ClickButtonDeleteElement);
            SetButton(this.m_buttonOK, "m_buttonOK", 670, 8, this.ClickButtonOK);
            SetButton(this.m_buttonCancel, "m_buttonCancel", 780, 9, this.ClickButtonCancel);
            // 
            // m_menu
            // 
            this.m_menu.Items.AddRange(new ToolStripItem[] { this.m_menuDelete, this.m_menuImportGlobalLabel, this.m_menuImportDeviceComment });
            this.m_menu.Name = "m_menu";
            this.m_menuDelete.Name = "m_menuDelete";
            this.m_menuDelete.Click += new EventHandler(this.ClickButtonDeleteElement);
            this.m_menuImportGlobalLabel.Name = "m_menuImportGlobalLabel";
            this.m_menuImportGlobalLabel.Click += new EventHandler(this.ClickMenuImportGlobalLabel);
            this.m_menuImportDeviceComment.Name = "m_menuImportDeviceComment";
            this.m_menuImportDeviceComment.Click += new EventHandler(this.ClickMenuImportDeviceComment);
            // 
            // DeviceTagSettingControl
            // 
            this.Controls.AddRange(new Control[] {
                this.m_labelSection, this.m_labelCaption, this.m_labelDeviceTagName, this.m_textDeviceTagName,
                this.m_labelComment, this.m_textComment, this.m_labelSectionWriteProtect, this.m_checkWriteProtect,
                this.m_labelSectionArray, this.m_checkUseArray, this.m_labelArraySetting, this.m_buttonArraySetting,
                this.m_deviceTagList, this.m_gridElement, this.m_buttonDeleteElement, this.m_buttonOK, this.m_buttonCancel });
            this.Name = "DeviceTagSettingControl";
            this.Size = new Size(890, 602);
            ((System.ComponentModel.ISupportInitialize)(this.m_gridElement)).EndInit();
            this.m_menu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>区分見出しを配置する</summary>
        private static void SetSection(Label label, string name, int top)
        {
            // All section headings share x 10 and the 870-pixel width of the grid, differing only
            // in top.
            label.Location = new Point(10, top);
            label.Name = name;
            label.Size = new Size(870, 20);
            label.TextAlign = ContentAlignment.MiddleLeft;
        }

        /// <summary>項目名を配置する</summary>
        private static void SetLabel(Label label, string name, int left, int top)
        {
            label.Location = new Point(left, top);
            label.Name = name;
            label.Size = new Size(125, 20);
        }

        /// <summary>下部のボタンを配置する</summary>
        private static void SetButton(Button button, string name, int left, int tabIndex, EventHandler click)
        {
            // Every bottom button sits at y 550, just under the grid that spans y 220 to 540.
            button.Location = new Point(left, 550);
            button.Name = name;
            button.Size = new Size(100, 40);
            button.TabIndex = tabIndex;
            button.UseVisualStyleBackColor = true;
            button.Click += click;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 構築
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DeviceTagSettingControl()
        {
            this.InitializeComponent();
            this.AcceptButton = this.m_buttonOK;
            this.CancelButton = this.m_buttonCancel;
            // Starts as an empty list so the property is never null after construction.
            this.FormKeyList = new List<FormKeys>();
            DeviceTagCommon.SetComboDataType(this.m_columnElementDataType);
            // Each entry pairs a column name of the tag table with the control that edits it; the
            // grid has no single column and gets an empty name.
            this.m_control = new List<ControlField>()
            {
                new ControlField(BLColumn.DeviceTag.ColumnDeviceTagName, this.m_textDeviceTagName),
                new ControlField(BLColumn.DeviceTag.ColumnComment, this.m_textComment),
                new ControlField(string.Empty, this.m_gridElement),
            };
        }
        #endregion

        #region プロパティ
        /// <summary>デバイスタグID（新規は0、開くと採番されたIDになる）</summary>
        public ushort ID { get; set; }
        /// <summary>順番</summary>
        public ushort Order { get; set; }
        /// <summary>追加ウィンドウか</summary>
        public bool EditAddWindow { get; set; }
        /// <summary>親画面から引き継いだキー項目のリスト</summary>
        public List<FormKeys> FormKeyList { get; set; }

        /// <summary>デバイスタグの行</summary>
        private DataRow TagRow
        {
            // Only the first row of the tag table is used, and only while m_dataSet is set, that
            // is between EnterPage and a successful CanLeavePage.
            get { return this.m_dataSet.Tables[BLColumn.DeviceTag.TableDeviceTag].Rows[0]; }
        }

        /// <summary>要素のテーブル</summary>
        private DataTable ElementTable
        {
            get { return this.m_dataSet.Tables[BLColumn.DeviceTag.TableDeviceTagElementList]; }
        }
        #endregion

        #region ページ処理
        /// <summary>
        /// リソース類の読込
        /// </summary>
        public override void LoadResource()
        {
            ResourceHelper.LoadResource(Resources.ResourceManager, this);
            ResourceHelper.LoadResource(Resources.ResourceManager, this, this.m_menu);
            this.m_gridElement.TopLeftHeaderCell.Value = Resources.DeviceTagSettingControl_m_gridElement_TopLeft;
        }

        /// <summary>
        /// デバイスタグの編集を始める（新規の場合は既定名で作成する）
        /// </summary>
        public override void EnterPage(PageData pageData)
        {
            // An ID of 0 means a new tag, so a preferred name is requested; an existing tag passes
            // an empty name, and the name shown is read from the tag row below.
            string name = (0 == this.ID) ? new DeviceTagEditor(this).GetPreferredDeviceTagName() : string.Empty;
            DeviceTagFormIF.Init(this.ID, out this.m_dataSet, name, this.Order);
            // Init gives a new tag its ID, which is read back so later calls and new element rows
            // use it.
            this.ID = (ushort)this.TagRow[BLColumn.DeviceTag.ColumnDeviceTagID];

            ushort accessDeviceIDHead = 0;
            DeviceTagCommon.SetComboAccessDevice(this.m_columnElementAccessDevice,
                this.m_dataSet.Tables[BLColumn.DeviceTag.TableAccessDeviceList], ref accessDeviceIDHead);
            ResourceHelper.LoadResource(Resources.ResourceManager, this, this.m_gridElement);

            this.m_textDeviceTagName.Text = (string)this.TagRow[BLColumn.DeviceTag.ColumnDeviceTagName];
            this.m_textComment.Text = (string)this.TagRow[BLColumn.DeviceTag.ColumnComment];
            // The flags are stored as ushort 1 or 0. Setting the check boxes runs
            // CheckedChangedTagItem, which writes the same values back and sets m_editing; this is
            // why m_editing is reset at the end of this method.
            this.m_checkWriteProtect.Checked = (1 == (ushort)this.TagRow[BLColumn.DeviceTag.ColumnWriteProtect]);
            this.m_checkUseArray.Checked = (1 == (ushort)this.TagRow[BLColumn.DeviceTag.ColumnUseArray]);
            this.m_buttonArraySetting.Enabled = this.m_checkUseArray.Checked;

            // Subscribed before AddBlankElement, so even the first blank row gets its defaults
            // from TableNewRowElement.
            this.ElementTable.TableNewRow += new DataTableNewRowEventHandler(this.TableNewRowElement);
            // The view shows rows whose delete flag is 0, sorted by ODR, so flagged rows vanish
            // from the grid but stay in the table that is passed on.
            this.m_viewElement = new DataView(this.ElementTable,
                string.Format("{0}=0", BLColumn.DeviceTag.ColumnDelete), "ODR", DataViewRowState.CurrentRows);
            this.m_gridElement.DataSource = this.m_viewElement;
            AddBlankElement();
            this.m_editing = false;
            this.m_workPageResult = PageResult.None;
        }

        /// <summary>
        /// OKの場合は設定を検査して確定し、キャンセルの場合は取り消す
        /// </summary>
        public override bool CanLeavePage(PageData pageData)
        {
            // m_dataSet is null before EnterPage and after a successful leave, so a repeated call
            // lets the page go at once.
            if (null == this.m_dataSet)
            {
                return true;
            }
            // Ends any pending cell edit first, so the last typed value is in the DataSet before
            // it is checked or cancelled.
            this.m_gridElement.EndEdit();
            if (PageResult.OK == this.m_workPageResult)
            {
                DataSet es;
                // Blank rows are removed before SetData so they never reach the checks or Commit.
                RemoveBlankElements();
                DeviceTagFormIF.SetData(this.ID, this.m_dataSet);
                // The checks run in order and stop at the first failure, whose error set in es is
                // shown; later checks do not run.
                if (!DeviceTagFormIF.CheckDeviceTagNameDuplicate(out es)
                    || !DeviceTagFormIF.CheckDeviceTagCompornentNameDuplicate(this.ID, out es)
                    || !DeviceTagFormIF.CheckDeviceTagCompornets(this.ID, out es)
                    || !DeviceTagFormIF.CheckDeviceTagAddress(this.ID, out es))
                {
                    MessageHelper.ShowError(this, es, string.Empty);
                    // On failure the blank row comes back and the result is reset to None, so the
                    // page stays open for further edits and the next OK starts over.
                    AddBlankElement();
                    this.m_workPageResult = PageResult.None;
                    return false;
                }
                DeviceTagFormIF.Commit(this.ID, this.m_dataSet);
            }
            else
            {
                // Confirmation is asked only when something was edited; declining keeps the page
                // open and nothing is cancelled.
                if (this.m_editing && DialogResult.OK != MessageHelper.ShowConfirm(this, Messages.DeviceTagSettingControl_ConfirmCancel,
                    MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2))
                {
                    return false;
                }
                DeviceTagFormIF.Cancel();
            }
            // Clearing the DataSet marks the page as left; CheckedChangedTagItem then ignores
            // check box changes.
            this.m_dataSet = null;
            return true;
        }

        /// <summary>
        /// ページの終了理由を確定する
        /// </summary>
        public override void LeavePage(PageData pageData)
        {
            this.PageResult = this.m_workPageResult;
        }

        /// <summary>
        /// 編集中か
        /// </summary>
        public override bool IsEditing()
        {
            return this.m_editing;
        }
        #endregion

        #region イベント
        /// <summary>デバイスタグ名の確定</summary>
        private void TextValidatingDeviceTagName(object sender, CustomTextBoxTextValidatingEventArgs e)
        {
            // A rejected text cancels the validation and leaves the tag row unchanged.
            if (!ItemHelper.CheckEdited("DEVICE_TAG_NAME", e.NextText))
            {
                e.Cancel = true;
                return;
            }
            this.TagRow[BLColumn.DeviceTag.ColumnDeviceTagName] = e.NextText;
            this.m_editing = true;
        }

        /// <summary>コメントの確定</summary>
        private void TextValidatingComment(object sender, CustomTextBoxTextValidatingEventArgs e)
        {
            if (!ItemHelper.CheckEdited("DEVICETAG_COMMENT", e.NextText))
            {
                e.Cancel = true;
                return;
            }
            this.TagRow[BLColumn.DeviceTag.ColumnComment] = e.NextText;
            this.m_editing = true;
        }

        /// <summary>書込み禁止・配列使用の変更</summary>
        private void CheckedChangedTagItem(object sender, EventArgs e)
        {
            if (null == this.m_dataSet)
            {
                return;
            }
            // Both flags are written on either box's change, so the row always mirrors both check
            // boxes.
            this.TagRow[BLColumn.DeviceTag.ColumnWriteProtect] = (ushort)(this.m_checkWriteProtect.Checked ? 1 : 0);
            this.TagRow[BLColumn.DeviceTag.ColumnUseArray] = (ushort)(this.m_checkUseArray.Checked ? 1 : 0);
            this.m_buttonArraySetting.Enabled = this.m_checkUseArray.Checked;
            this.m_editing = true;
        }

        /// <summary>配列の設定画面を開く</summary>
        private void ClickButtonArraySetting(object sender, EventArgs e)
        {
            // The blank row is removed and the current DataSet is passed under this ID before the
            // array form opens, since the form is given only the ID; afterwards the blank row is
            // restored.
            RemoveBlankElements();
            DeviceTagFormIF.SetData(this.ID, this.m_dataSet);
            using (DeviceTagArraySettingForm form = new DeviceTagArraySettingForm())
            {
                form.ID = this.ID;
                form.ShowDialogEx(this);
            }
            AddBlankElement();
        }

        /// <summary>新しい要素の行に既定値を設定する</summary>
        private void TableNewRowElement(object sender, DataTableNewRowEventArgs e)
        {
            // Counts rows not flagged as deleted, so the default name takes the next number: with
            // 2 live rows the new row's name is formatted with 3.
            int count = this.ElementTable.Select(string.Format("{0}=0", BLColumn.DeviceTag.ColumnDelete)).Length;
            e.Row[BLColumn.DeviceTag.ColumnDeviceTagID] = this.ID;
            e.Row[BLColumn.DeviceTag.ColumnElementID] = (ushort)0;
            e.Row[BLColumn.DeviceTag.ColumnElementName] = string.Format(Resources.DeviceTagSettingControl_DefaultElementName, count + 1);
            e.Row[BLColumn.DeviceTag.ColumnAccessDeviceID] = (ushort)0;
            e.Row[BLColumn.DeviceTag.ColumnMemoryHead] = string.Empty;
            e.Row[BLColumn.DeviceTag.ColumnDataType] = (ushort)0;
            e.Row[BLColumn.DeviceTag.ColumnStringSize] = (ushort)0;
            e.Row[BLColumn.DeviceTag.ColumnDataSize] = (ushort)0;
            // ODR is one more than the largest ODR in the whole table, flagged rows included, so
            // new rows sort last: ODRs 1, 2 and 5 give 6, and an empty table gives 1.
            e.Row["ODR"] = (ushort)(this.ElementTable.AsEnumerable().Select(row => (int)(ushort)row["ODR"]).DefaultIfEmpty(0).Max() + 1);
            e.Row[BLColumn.DeviceTag.ColumnDelete] = (ushort)0;
            e.Row[BLColumn.DeviceTag.ColumnGlobalLabel] = string.Empty;
        }

        /// <summary>
        /// 末尾に空の要素行を置く：入力すると要素になる（Monoのグリッドの新規行は入力値をDataViewに渡さない）
        /// </summary>
        private void AddBlankElement()
        {
            int count = this.m_viewElement.Count;
            // A row is added only when the view is empty or its last row already has a name, so
            // the grid never ends in two blank rows.
            if (0 == count || !string.Empty.Equals(this.m_viewElement[count - 1][BLColumn.DeviceTag.ColumnElementName]))
            {
                DataRow row = this.ElementTable.NewRow();
                // TableNewRowElement has already given the row a default name; clearing it marks
                // the row as the blank entry row.
                row[BLColumn.DeviceTag.ColumnElementName] = string.Empty;
                this.ElementTable.Rows.Add(row);
            }
        }

        /// <summary>
        /// 入力されなかった空の要素行を除く
        /// </summary>
        private void RemoveBlankElements()
        {
            // Only rows in the Added state with an empty name are taken; deleting an Added row
            // detaches it, so it leaves the table instead of staying behind as a deleted row.
            foreach (DataRow row in this.ElementTable.Select(string.Format("{0}=''", BLColumn.DeviceTag.ColumnElementName), null, DataViewRowState.Added))
            {
                row.Delete();
            }
        }

        /// <summary>要素の変更（機器の追加行は選べない。末尾の空行は既定名の要素になる）</summary>
        private void CellValueChangedGridElement(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewCell cell = this.m_gridElement[e.ColumnIndex, e.RowIndex];
            // A value of 65535 in the access-device column is not kept; the cell is set back to 0,
            // the same value a new row starts with.
            if (this.m_columnElementAccessDevice.Index == e.ColumnIndex && 65535.Equals(cell.Value))
            {
                cell.Value = (ushort)0;
            }
            // An edit in the last row means the blank row was typed into: if its name is still
            // empty it gets the default name from its position (row index 3 gives number 4), and a
            // new blank row is added under it.
            if (e.RowIndex == this.m_viewElement.Count - 1)
            {
                if (string.Empty.Equals(this.m_viewElement[e.RowIndex][BLColumn.DeviceTag.ColumnElementName]))
                {
                    this.m_viewElement[e.RowIndex][BLColumn.DeviceTag.ColumnElementName] =
                        string.Format(Resources.DeviceTagSettingControl_DefaultElementName, e.RowIndex + 1);
                }
                AddBlankElement();
            }
            this.m_editing = true;
        }

        /// <summary>入力値の型が合わない場合は入力を取り消す</summary>
        private void DataErrorGridElement(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.Cancel = false;
            // CancelEdit puts back the value the cell had before the input that did not fit its
            // type.
            this.m_gridElement.CancelEdit();
        }

        /// <summary>選択中の要素を削除する</summary>
        private void ClickButtonDeleteElement(object sender, EventArgs e)
        {
            // Selected cells are mapped to their bound rows; Distinct keeps one entry per row when
            // several of its cells are selected, and cells of unbound rows are skipped.
            List<DataRow> rows = this.m_gridElement.SelectedCells.Cast<DataGridViewCell>()
                .Where(cell => cell.OwningRow.DataBoundItem is DataRowView)
                .Select(cell => ((DataRowView)cell.OwningRow.DataBoundItem).Row).Distinct().ToList();
            // Nothing happens when no row is selected or the confirmation is declined.
            if (0 == rows.Count || DialogResult.OK != MessageHelper.ShowConfirm(this, Messages.DeviceTagSettingControl_ConfirmDelete,
                MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2))
            {
                return;
            }
            foreach (DataRow row in rows)
            {
                // Rows are only flagged, so the view filter hides them while they stay in the
                // DataSet; if the blank row was among them, AddBlankElement supplies a new one.
                row[BLColumn.DeviceTag.ColumnDelete] = (ushort)1;
            }
            AddBlankElement();
            this.m_editing = true;
        }

        /// <summary>OKボタン</summary>
        private void ClickButtonOK(object sender, EventArgs e)
        {
            // Only records the reason and asks for the page to close; checking and commit happen
            // in CanLeavePage.
            this.m_workPageResult = PageResult.OK;
            OnPageClosed(EventArgs.Empty);
        }

        /// <summary>キャンセルボタン</summary>
        private void ClickButtonCancel(object sender, EventArgs e)
        {
            this.m_workPageResult = PageResult.Cancel;
            OnPageClosed(EventArgs.Empty);
        }

        /// <summary>グローバルラベルから要素を取り込む</summary>
        private void ClickMenuImportGlobalLabel(object sender, EventArgs e)
        {
            ImportLabel(0);
        }

        /// <summary>デバイスコメントから要素を取り込む</summary>
        private void ClickMenuImportDeviceComment(object sender, EventArgs e)
        {
            ImportLabel(1);
        }

        /// <summary>
        /// エンジニアリングツールのプロジェクトを選び、ラベル（またはコメント）を要素として取り込む
        /// </summary>
        /// <param name="labelType">0:グローバルラベル、1:デバイスコメント</param>
        private void ImportLabel(ushort labelType)
        {
            string path;
            ushort deviceID;
            string deviceName;
            using (LabelImportProjectSelectForm form = new LabelImportProjectSelectForm())
            {
                form.LabelType = labelType;
                // Closing the project selection without OK ends the import with no change.
                if (DialogResult.OK != form.ShowDialogEx(this))
                {
                    return;
                }
                path = form.SelectGlobalLabelPath;
                deviceID = form.SelectAccessDeviceID;
                deviceName = form.SelectAccessDeviceName;
            }

            LabelImportCommon common = new LabelImportCommon();
            List<LabelImportGxw3DataInfo> labels;
            bool read = (0 == labelType) ? common.GetLabelImportGxw3DataInfoList(path, 1, out labels)
                                         : common.GetCommentGxw3DataInfoList(path, 1, out labels);
            // A failed read shows an error and stops before the selection form opens.
            if (!read)
            {
                MessageHelper.ShowError(this, MessageHelper.MakeErrorSet((ulong)ErrorDefine.ErrCode.GXW3_IMPORT_OPEN_PATH));
                return;
            }
            // Going over the maximum is only reported; the import continues with the labels that
            // were read.
            if (common.IsMaxOver)
            {
                MessageHelper.ShowInformation(this, MessageHelper.MakeErrorSet((ulong)ErrorDefine.ErrCode.GXW3_IMPORT_LABEL_MAX_OVER));
            }

            using (LabelImportDataSelectForm form = new LabelImportDataSelectForm())
            {
                form.LabelType = labelType;
                form.GlobalLabelList = labels;
                form.AccessDeviceName = deviceName;
                form.GXW3ProjectPath = path;
                form.AccessDeviceID = deviceID;
                form.DeviceTagID = this.ID;
                // Clone copies the element table's columns but no rows, so the form gets an empty
                // table of the same shape to fill with the chosen elements.
                form.blTableElement = this.ElementTable.Clone();
                if (DialogResult.OK == form.ShowDialogEx(this))
                {
                    // The grid is bound again after the rows are added: under Mono a bound grid shows
                    // only the first of several rows added at once.
                    this.m_gridElement.DataSource = null;
                    // Blank rows are removed before the imported rows are appended, and one is
                    // added back at the end, so the blank row stays last.
                    RemoveBlankElements();
                    foreach (DataRow label in form.blTableElement.Rows)
                    {
                        // NewRow runs TableNewRowElement, so each row starts with defaults,
                        // including the next ODR and a cleared delete flag.
                        DataRow row = this.ElementTable.NewRow();
                        foreach (DataColumn column in form.blTableElement.Columns)
                        {
                            // Null values, the delete flag and ODR are not copied, so those keep
                            // the defaults from TableNewRowElement: imported rows are live and
                            // sort after the existing ones.
                            if (!label.IsNull(column) && BLColumn.DeviceTag.ColumnDelete != column.ColumnName && "ODR" != column.ColumnName)
                            {
                                row[column.ColumnName] = label[column];
                            }
                        }
                        this.ElementTable.Rows.Add(row);
                    }
                    this.m_gridElement.DataSource = this.m_viewElement;
                    AddBlankElement();
                    this.m_editing = true;
                }
            }
        }
        #endregion
    }
}
