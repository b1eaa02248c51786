/*
 * Shows imported label entries from GlobalLabelList as a tree grid with check boxes, and turns the
 * checked leaf entries into rows of blTableElement when the page is confirmed. EnterPage fills the
 * two read-only text boxes and the grid. It records in m_nodeLabelImportList which entry sits in
 * each grid row, and both AfterEditLabelSelectTree and MakeSelectedData look entries up through
 * that map. The OK and Cancel buttons store a result in m_workPageResult and raise OnPageClosed;
 * CanLeavePage runs its checks from that stored value, and LeavePage copies it to PageResult.
 * EnterPage reads AccessDeviceName, GXW3ProjectPath, GlobalLabelList and LabelType, so these must
 * be set before it runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;
using ResourceHelper = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.ResourceHelper;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.LabelImport
{
    /// <summary>
    /// GXW2、GXW3からのインポートデータ選択画面クラス
    /// </summary>
    public class LabelImportDataSelectControl : PageControl
    {
        /// <summary>
        /// デザイナ使用宣言
        /// </summary>
        private IContainer components;

        /// <summary>
        /// セパレータ
        /// </summary>
        private System.Windows.Forms.Panel m_panelSeparator;

        /// <summary>
        /// OKボタン
        /// </summary>
        private System.Windows.Forms.Button m_buttonOK;

        /// <summary>
        /// Cancelボタン
        /// </summary>
        private System.Windows.Forms.Button m_buttonCancel;

        /// <summary>
        /// 説明ラベル
        /// </summary>
        private System.Windows.Forms.Label m_labelCaption_GlobalLabel;

        /// <summary>
        /// セクションラベル
        /// </summary>
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_labelSection_GlobalLabel;

        /// <summary>
        /// アクセスデバイスラベル
        /// </summary>
        private System.Windows.Forms.Label m_labelAccessDevice;

        /// <summary>
        /// アクセスデバイステキスト
        /// </summary>
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox m_textAccessDevice;

        /// <summary>
        /// GX Works3プロジェクトパスラベル
        /// </summary>
        private System.Windows.Forms.Label m_labelGXW3Path;

        /// <summary>
        /// GX Works3プロジェクトパステキスト
        /// </summary>
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox m_textGXW3Path;

        /// <summary>
        /// 概要ラベル
        /// </summary>
        private System.Windows.Forms.Label m_dataLabelSelectOutline;

        /// <summary>
        /// ラベル選択ツリーグリッド
        /// </summary>
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDisplayFlexGrid m_labelImportFlexGridTree;

        /// <summary>
        /// グラスバルラベルインポート情報リスト
        /// </summary>
        public List<LabelImportGxw3DataInfo> GlobalLabelList { get; set; }

        /// <summary>
        /// アクセスデバイス名
        /// </summary>
        public string AccessDeviceName { get; set; }

        /// <summary>
        /// GX Works3プロジェクトパス
        /// </summary>
        public string GXW3ProjectPath { get; set; }

        /// <summary>
        /// TableType要素フィールドリスト
        /// </summary>
        public DataTable blTableElement { get; set; }

        /// <summary>
        /// アクセスデバイスID
        /// </summary>
        public ushort AccessDeviceID { get; set; }

        /// <summary>
        /// デバイスタグID
        /// </summary>
        public ushort DeviceTagID { get; set; }

        /// <summary>
        /// ラベル選択タイプ
        /// 0 : グローバルラベル選択
        /// 1 : デバイスコメント選択
        /// </summary>
        public ushort LabelType { get; set; }

        /// <summary>
        /// ラベルインポートのノード制御用Dictionary
        /// Key:Row Value:LabelImportGxw3DataInfo
        /// </summary>
        private Dictionary<int, LabelImportGxw3DataInfo> m_nodeLabelImportList
            = new Dictionary<int, LabelImportGxw3DataInfo>();

        /// <summary>
        /// 選択したデータ
        /// </summary>
        private List<LabelImportGxw3DataInfo> m_selectedData;

        /// <summary>
        /// 画面の処理結果
        /// </summary>
        private PageResult m_workPageResult;

        /// <summary>
        /// ラベル選択選択グリッド列定数
        /// </summary>
        private enum GridCol
        {
            /// <summary>
            /// Tree column that holds the node name and its check box; the designer sets
            /// Tree.Column to 0, so this index and the tree column coincide.
            /// </summary>
            DataName = 0,
            /// <summary>
            /// Address column, filled only for rows that show a device and a data type.
            /// </summary>
            Device = 1,
            /// <summary>
            /// Data type name column; like Device, it is read-only through the designer's
            /// ColumnInfo.
            /// </summary>
            DataType = 2
        }

        /// <summary>
        /// ラベル選択選択グリッド行定数
        /// </summary>
        private enum GridRow
        {
            /// <summary>
            /// The single fixed row holding the header texts; data rows start at Rows.Fixed.
            /// </summary>
            Header = 0
        }


        #region Constructor

        public LabelImportDataSelectControl()
        {
            // Controls must exist before Initialize and InitializeResource write into the grid and
            // labels.
            InitializeComponent();
            Initialize();
            // LabelType is still 0 at this point, so the global label texts are shown until
            // EnterPage reapplies them for the value a caller has set.
            InitializeResource();
        }

        #endregion

        #region DisposeMethod

        /// <summary>
        /// リソースの破棄を行う
        /// </summary>
        /// <param name="disposing">マネージドリソースが破棄される場合 true、破棄されない場合は false</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only when called with disposing true; the base
            // call runs in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region DesignerMethod

        /// <summary>
        /// デザイナメソッド
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.m_panelSeparator = new System.Windows.Forms.Panel();
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_labelSection_GlobalLabel =
                new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_labelCaption_GlobalLabel = new System.Windows.Forms.Label();
            this.m_labelAccessDevice = new System.Windows.Forms.Label();
            this.m_textAccessDevice = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_labelGXW3Path = new System.Windows.Forms.Label();
            this.m_textGXW3Path = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_dataLabelSelectOutline = new System.Windows.Forms.Label();
            this.m_labelImportFlexGridTree =
                new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDisplayFlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.m_labelImportFlexGridTree)).BeginInit();
            this.SuspendLayout();
            // 
            // m_panelSeparator
            // 
            this.m_panelSeparator.Anchor =
                ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom |
                                                        System.Windows.Forms.AnchorStyles.Left)
                                                       | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panelSeparator.Location = new System.Drawing.Point(10, 545);
            this.m_panelSeparator.Name = "m_panelSeparator";
            this.m_panelSeparator.Size = new System.Drawing.Size(580, 1);
            this.m_panelSeparator.TabIndex = 7;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor =
                ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom
                                                      | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(375, 552);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(100, 40);
            this.m_buttonOK.TabIndex = 8;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.ClickButtonOK);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor =
                ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom
                                                      | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.Location = new System.Drawing.Point(481, 552);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(100, 40);
            this.m_buttonCancel.TabIndex = 9;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.ClickButtonCancel);
            // 
            // m_labelSection_GlobalLabel
            // 
            this.m_labelSection_GlobalLabel.Anchor =
                ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top
                                                        | System.Windows.Forms.AnchorStyles.Left)
                                                       | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelSection_GlobalLabel.GroupTitleKind =
                GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_labelSection_GlobalLabel.Location = new System.Drawing.Point(10, 10);
            this.m_labelSection_GlobalLabel.Name = "m_labelSection_GlobalLabel";
            this.m_labelSection_GlobalLabel.Size = new System.Drawing.Size(571, 20);
            this.m_labelSection_GlobalLabel.TabIndex = 0;
            this.m_labelSection_GlobalLabel.Text = "XXXXXXXX";
            this.m_labelSection_GlobalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelCaption_GlobalLabel
            // 
            this.m_labelCaption_GlobalLabel.Anchor =
                ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top
                                                        | System.Windows.Forms.AnchorStyles.Left)
                                                       | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelCaption_GlobalLabel.Location = new System.Drawing.Point(10, 40);
            this.m_labelCaption_GlobalLabel.Name = "m_labelCaption_GlobalLabel";
            this.m_labelCaption_GlobalLabel.Size = new System.Drawing.Size(518, 23);
            this.m_labelCaption_GlobalLabel.TabIndex = 1;
            this.m_labelCaption_GlobalLabel.Text = "XXXXXXXX";
            // 
            // m_labelAccessDevice
            // 
            this.m_labelAccessDevice.Location = new System.Drawing.Point(8, 66);
            this.m_labelAccessDevice.Name = "m_labelAccessDevice";
            this.m_labelAccessDevice.Size = new System.Drawing.Size(108, 20);
            this.m_labelAccessDevice.TabIndex = 12;
            this.m_labelAccessDevice.Text = "XXXXXXXX";
            this.m_labelAccessDevice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_textAccessDevice
            // 
            this.m_textAccessDevice.Location = new System.Drawing.Point(127, 66);
            this.m_textAccessDevice.Multiline = true;
            this.m_textAccessDevice.Name = "m_textAccessDevice";
            this.m_textAccessDevice.ReadOnly = true;
            this.m_textAccessDevice.Size = new System.Drawing.Size(454, 20);
            this.m_textAccessDevice.TabIndex = 13;
            // 
            // m_labelGXW3Path
            // 
            this.m_labelGXW3Path.Location = new System.Drawing.Point(8, 92);
            this.m_labelGXW3Path.Name = "m_labelGXW3Path";
            this.m_labelGXW3Path.Size = new System.Drawing.Size(108, 20);
            this.m_labelGXW3Path.TabIndex = 14;
            this.m_labelGXW3Path.Text = "XXXXXXXX";
            this.m_labelGXW3Path.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_textGXW3Path
            // 
            this.m_textGXW3Path.Location = new System.Drawing.Point(127, 92);
            this.m_textGXW3Path.Multiline = true;
            this.m_textGXW3Path.Name = "m_textGXW3Path";
            this.m_textGXW3Path.ReadOnly = true;
            this.m_textGXW3Path.Size = new System.Drawing.Size(454, 20);
            this.m_textGXW3Path.TabIndex = 15;
            // 
            // m_dataLabelSelectOutline
            // 
            this.m_dataLabelSelectOutline.AutoSize = true;
            this.m_dataLabelSelectOutline.Location = new System.Drawing.Point(15, 19);
            this.m_dataLabelSelectOutline.Name = "m_dataLabelSelectOutline";
            this.m_dataLabelSelectOutline.Size = new System.Drawing.Size(122, 12);
            this.m_dataLabelSelectOutline.TabIndex = 0;
            this.m_dataLabelSelectOutline.Text = "DataMultiSelectOutline";
            // 
            // m_labelImportFlexGridTree
            // 
            this.m_labelImportFlexGridTree.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.m_labelImportFlexGridTree.AllowEditing = false;
            this.m_labelImportFlexGridTree.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.m_labelImportFlexGridTree.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.m_labelImportFlexGridTree.ColumnInfo =
                "3,0,0,0,0,80,Columns:0{Width:220;Style:\"TextAlign:LeftCenter;\";StyleFixed" +
                ":\"TextAlign:CenterCenter;\";}\t1{Width:80;AllowEditing:False;Style:\"TextAlign:Le" +
                "ftCenter;\";StyleFixed:\"TextAlign:CenterCenter;\";}\t2{Width:200;AllowEditing:False;" +
                "Style:\"TextAlign:LeftCenter;\";StyleFixed:\"TextAlign:CenterCenter;\";}";
            this.m_labelImportFlexGridTree.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.m_labelImportFlexGridTree.ExtendLastCol = true;
            this.m_labelImportFlexGridTree.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.m_labelImportFlexGridTree.Location = new System.Drawing.Point(12, 118);
            this.m_labelImportFlexGridTree.Name = "m_labelImportFlexGridTree";
            this.m_labelImportFlexGridTree.Rows.Count = 1;
            this.m_labelImportFlexGridTree.Rows.DefaultSize = 18;
            this.m_labelImportFlexGridTree.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.ShowFocusCell;
            this.m_labelImportFlexGridTree.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.m_labelImportFlexGridTree.Size = new System.Drawing.Size(569, 412);
            this.m_labelImportFlexGridTree.TabIndex = 4;
            this.m_labelImportFlexGridTree.Tree.Column = 0;
            this.m_labelImportFlexGridTree.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.AfterEditLabelSelectTree);
            // 
            // LabelImportDataSelectControl
            // 
            this.Controls.Add(this.m_labelImportFlexGridTree);
            this.Controls.Add(this.m_panelSeparator);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_labelSection_GlobalLabel);
            this.Controls.Add(this.m_labelCaption_GlobalLabel);
            this.Controls.Add(this.m_dataLabelSelectOutline);
            this.Controls.Add(this.m_labelGXW3Path);
            this.Controls.Add(this.m_textGXW3Path);
            this.Controls.Add(this.m_labelAccessDevice);
            this.Controls.Add(this.m_textAccessDevice);
            this.Name = "LabelImportDataSelectControl";
            this.Size = new System.Drawing.Size(600, 600);
            ((System.ComponentModel.ISupportInitialize)(this.m_labelImportFlexGridTree)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Initialize

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            AcceptButton = m_buttonOK;
            CancelButton = m_buttonCancel;
            // Empty defaults let EnterPage and CanLeavePageOK read Count and Rows without null
            // checks. blTableElement starts with no columns, so a caller must assign a table with
            // the columns that CanLeavePageOK writes.
            m_selectedData = new List<LabelImportGxw3DataInfo>();
            AccessDeviceName = string.Empty;
            GXW3ProjectPath = string.Empty;
            GlobalLabelList = new List<LabelImportGxw3DataInfo>();
            blTableElement = new DataTable();
            // The name column header starts with the global label text; InitializeResource
            // overwrites it according to LabelType.
            m_labelImportFlexGridTree[(int)GridRow.Header, (int)GridCol.DataName] =
                Resources.LabelImportDataSelectControl_m_columnLabelName_GlobalLabel_HeaderText;
            m_labelImportFlexGridTree[(int)GridRow.Header, (int)GridCol.Device] =
                Resources.LabelImportDataSelectControl_m_columnLabelDeviceMemory_HeaderText;
            m_labelImportFlexGridTree[(int)GridRow.Header, (int)GridCol.DataType] =
                Resources.LabelImportDataSelectControl_m_columnLabelDataType_HeaderText;
            // Grid-wide editing is switched on while columns 1 and 2 keep AllowEditing false from
            // ColumnInfo, so only the name column with its check boxes can be edited.
            m_labelImportFlexGridTree.AllowEditing = true;
            m_labelImportFlexGridTree.ExtentColList = new List<int> { (int)GridCol.DataName };
            m_labelImportFlexGridTree.Cols[(int)GridCol.DataName].AllowResizing = true;
        }

        /// <summary>
        /// 画面の初期化
        /// </summary>
        private void InitializeResource()
        {
            // Zero selects the global label texts; every other value, not only 1, selects the
            // device comment texts.
            if (LabelType == 0)
            {
                m_labelSection_GlobalLabel.Text =
                    Resources.LabelImportDataSelectControl_m_labelGlobalLabelSection_Text;
                m_labelCaption_GlobalLabel.Text =
                    Resources.LabelImportDataSelectControl_m_labelGlobalLabelCaption_Text;
                m_labelImportFlexGridTree[(int)GridRow.Header, (int)GridCol.DataName] =
                    Resources.LabelImportDataSelectControl_m_columnLabelName_GlobalLabel_HeaderText;

            }
            else
            {
                m_labelSection_GlobalLabel.Text =
                    Resources.LabelImportDataSelectControl_m_labelDeviceCommentSection_Text;
                m_labelCaption_GlobalLabel.Text =
                    Resources.LabelImportDataSelectControl_m_labelDeviceCommentCaption_Text;
                m_labelImportFlexGridTree[(int)GridRow.Header, (int)GridCol.DataName] =
                    Resources.LabelImportDataSelectControl_m_columnLabelName_DeviceComment_HeaderText;
            }
        }

        #endregion

        #region LoadResource

        /// <summary>
        /// リソース設定
        /// </summary>
        public override void LoadResource()
        {
            var rm = Resources.ResourceManager;
            GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.ResourceHelper.LoadResource(rm, this);
        }

        #endregion

        #region PageControl Event

        /// <summary>
        /// 画面表示前の処理
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        public override void EnterPage(PageData pageData)
        {
            // Runs again here so that a LabelType set after construction changes the section,
            // caption and name header.
            InitializeResource();
            m_textAccessDevice.Text = AccessDeviceName;
            m_textGXW3Path.Text = GXW3ProjectPath;
            // With an empty GlobalLabelList the grid and the row map are left as they were.
            if (GlobalLabelList.Count() != 0)
            {
                LoadGlobalLabel();
            }
        }

        /// <summary>
        /// 画面遷移前の処理
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        public override bool CanLeavePage(PageData pageData)
        {
            var canLeavePage = true;
            
            // Only a stored OK result runs the selection checks; any other stored value, such as
            // Cancel or None, takes the cancel-confirmation path.
            if (PageResult.OK == m_workPageResult)
            {
                // 入力値チェック処理を行う
                canLeavePage = CanLeavePageOK();
            }
            else
            {
                canLeavePage = CanLeavePageCancel();
            }

            // Resetting to None keeps a refused OK or Cancel from being reused; the next button
            // press stores a fresh result.
            if (!canLeavePage)
            {
                m_workPageResult = PageResult.None;
            }
            return canLeavePage;
        }

        /// <summary>
        /// OK時画面遷移前の処理
        /// </summary>
        /// <returns>検証が OK の場合は true、それ以外の場合は false</returns>
        private bool CanLeavePageOK()
        {
            var result = true;

            // m_selectedData is rebuilt from the current check boxes on each OK attempt.
            MakeSelectedData();
            // If no checked leaf entries exist, an error is shown and the page stays open.
            if (m_selectedData.Count == 0)
            {
                var msg = Messages.LabelImportDataSelectControl_ConfirmSelect;
                UserInterfaceLayer.Common.MessageHelper.ShowError(this, msg);
                result = false;
                return result;
            }

            var isInvalidData = false;
            // Earlier rows are discarded so repeated OK attempts never accumulate rows. If the
            // user later declines the invalid-data prompt, the rows built here stay in the table
            // until the next attempt.
            blTableElement.Rows.Clear();
            foreach (var labelInfo in m_selectedData)
            {
                // NewRow and the string indexers need these columns to exist in blTableElement;
                // the indexer throws for a missing column.
                var countTableDr = blTableElement.NewRow();
                // CMPNT_NM takes the view name after GetImportSettingLabelName. DEV_ID and TG_ID
                // come from the caller-set IDs, and CMPNT_ID, ODR and DLT_FG are 0 for every row.
                countTableDr["CMPNT_NM"] = GetImportSettingLabelName(labelInfo.LabelImportViewName);
                countTableDr["DEV_ID"] = AccessDeviceID;
                countTableDr["TP_ADDR"] = labelInfo.Address;
                countTableDr["DT_TYP_CD"] = labelInfo.DataType;
                countTableDr["STR_SZ"] = labelInfo.Length;
                countTableDr["TG_ID"] = DeviceTagID;
                countTableDr["CMPNT_ID"] = 0;
                countTableDr["GLB_LB"] = labelInfo.OrglLabelNameList;
                countTableDr["ODR"] = 0;
                countTableDr["DLT_FG"] = 0;

                ushort dataType;
                // When IsCommponentAddressDataType returns true, the row is still kept, but with
                // the data type it outputs and an empty GLB_LB. The flag makes the user confirm
                // once, after all rows are built.
                if (DeviceTagFormIF.IsCommponentAddressDataType(countTableDr, out dataType))
                {
                    isInvalidData = true;
                    countTableDr["DT_TYP_CD"] = dataType;
                    countTableDr["GLB_LB"] = string.Empty;
                }

                blTableElement.Rows.Add(countTableDr);
            }
            
            // The dialog defaults to its second button; any answer other than OK keeps the page
            // open, and OK leaves with the adjusted rows.
            if (isInvalidData)
            {
                var msg = Messages.LabelImportDataSelectControl_ConfirmInvalidData;
                var dialogResult =
                    UserInterfaceLayer.Common.MessageHelper.ShowConfirm(this, msg,
                                                                       MessageBoxButtons.OKCancel,
                                                                       MessageBoxDefaultButton.Button2);
                if (DialogResult.OK != dialogResult)
                {
                    result = false;
                    return result;
                }
            }

            return result;
        }

        /// <summary>
        /// キャンセル時画面遷移前の処理
        /// </summary>
        /// <returns>検証が OK の場合は true、それ以外の場合は false</returns>
        private bool CanLeavePageCancel()
        {
            var result = true;
            var msg = Messages.LabelImportDataSelectControl_ConfirmCancel;
            // Button2 is the default, and only an OK answer lets the page close.
            var dialogResult =
                GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowConfirm(this, msg,
                                                                                                        MessageBoxButtons.OKCancel,
                                                                                                        MessageBoxDefaultButton.Button2);
            if (DialogResult.OK != dialogResult)
            {
                result = false;
                return result;
            }
            return result;
        }

        /// <summary>
        /// 画面遷移前の処理
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        public override void LeavePage(PageData pageData)
        {
            // Publishes the result recorded by the button handlers; this is the only place in the
            // class that sets PageResult.
            PageResult = m_workPageResult;
        }

        #endregion

        #region TreeViewMethod

        /// <summary>
        /// ツリーにデータを設定
        /// </summary>
        private void LoadGlobalLabel()
        {
            // A fresh map drops keys from an earlier load, so Add below never meets a duplicate
            // row key.
            m_nodeLabelImportList = new Dictionary<int, LabelImportGxw3DataInfo>();
            // One grid row per entry after the fixed rows. For example, 5 entries with one fixed
            // row give Rows.Count 6 and data rows 1 to 5.
            m_labelImportFlexGridTree.Rows.Count = GlobalLabelList.Count + m_labelImportFlexGridTree.Rows.Fixed;
          
            // TreeGrid要素から取得したラベル情報を設定
            m_labelImportFlexGridTree.Redraw = false;
            // Redraw is off during the loop, so the grid repaints once at the end.
            for (var no = 0; no < GlobalLabelList.Count; no++)
            {
                var labelInfo = GlobalLabelList[no];
                // Entry index no maps to grid row Fixed + no; MakeSelectedData and the edit
                // handler rely on this same offset through m_nodeLabelImportList.
                var row = m_labelImportFlexGridTree.Rows.Fixed + no;

                // 先頭カラムにノード名を表示
                m_labelImportFlexGridTree[row, (int)GridCol.DataName] = labelInfo.LabelName;

                // IsChildのみ、デバイス・データタイプを表示
                if (labelInfo.IsChild ||
                    (!string.IsNullOrEmpty(labelInfo.Address) && !string.IsNullOrEmpty(labelInfo.DataTypeName)))
                {
                    // Leaf entries, and any entry with both an address and a data type name, show
                    // those values; other rows get the two cells disabled instead.
                    m_labelImportFlexGridTree[row, (int)GridCol.Device] = labelInfo.Address;
                    m_labelImportFlexGridTree[row, (int)GridCol.DataType] = labelInfo.DataTypeName;
                }
                else
                {
                    m_labelImportFlexGridTree.SetCellEnabled(row, (int)GridCol.Device, false);
                    m_labelImportFlexGridTree.SetCellEnabled(row, (int)GridCol.DataType, false);
                }

                // Every row, leaf or not, becomes a node whose NodeDepth sets its level. The grid
                // derives parent and child from the levels of consecutive rows, so the order of
                // GlobalLabelList shapes the tree.
                m_labelImportFlexGridTree.Rows[row].IsNode = true;
                m_labelImportFlexGridTree.Rows[row].Node.Level = labelInfo.NodeDepth;

                // 先頭カラムにチェックボックスを表示
                m_labelImportFlexGridTree.SetCellCheck(row, m_labelImportFlexGridTree.Tree.Column, CheckEnum.TSUnchecked);

                // Dictionaryにノードと取得ラベル情報を登録
                m_nodeLabelImportList.Add(row, labelInfo);
            }

            m_labelImportFlexGridTree.Redraw = true;
        }

        /// <summary>
        /// 選択したデータを作成
        /// </summary>
        private void MakeSelectedData()
        {
            // Scans the data rows in grid order and keeps only checked leaf entries; parent rows
            // are never added, whatever their check state.
            var selectData = new List<LabelImportGxw3DataInfo>();
            for (var i = 0;
                 i <
                 (m_labelImportFlexGridTree.Rows.Count -
                  m_labelImportFlexGridTree.Rows.Fixed); i++)
            {
                var targetRow = m_labelImportFlexGridTree.Rows.Fixed + i;
                var targetCol = m_labelImportFlexGridTree.Tree.Column;
                var nodeEnum = m_labelImportFlexGridTree.GetCellCheck(targetRow, targetCol);

                if ((CheckEnum.TSChecked == nodeEnum) &&
                    (m_nodeLabelImportList[targetRow].IsChild))
                {
                    // 末端ラベルのみを登録
                    selectData.Add(m_nodeLabelImportList[targetRow]);

                    // PC性能に合わせた最大行数
                    if (1024 < selectData.Count)
                    {
                        // The test runs after each Add, so the loop stops once 1025 entries are
                        // collected. With 2000 checked leaves, m_selectedData ends with the first
                        // 1025 from the top of the grid.
                        break;
                    }
                }
            }
            // The list is replaced rather than appended, so an earlier selection never carries
            // over.
            m_selectedData = selectData;
        }

        /// <summary>
        /// 選択したデータを返す
        /// </summary>
        /// <returns></returns>
        public IList<LabelImportGxw3DataInfo> GetSelectedData()
        {
            // Returns the list from the last MakeSelectedData run, which happens only on an OK
            // attempt; before that it is the empty list from Initialize.
            return m_selectedData;
        }

        /// <summary>
        /// インポート設定コンポーネント名取得
        /// </summary>
        /// <param name="labelName">ラベル名</param>
        /// <returns>インポート設定画面表示コンポーネント名</returns>
        private string GetImportSettingLabelName(string labelName)
        {
            // Applies ItemHelper.Replace under the DEVICE_TAG_COMPONENT_NAME item, then drops
            // leading characters one at a time until ItemHelper.Check accepts the rest or nothing
            // is left. If Check rejects "12ab" and "2ab" but accepts "ab", the result is "ab". If
            // it accepts nothing, the result is an empty string. The loop always ends because each
            // pass shortens the string.
            var displayLabelName = (string)ItemHelper.Replace("DEVICE_TAG_COMPONENT_NAME", labelName, true);

            while (true)
            {
                var result = ItemHelper.Check("DEVICE_TAG_COMPONENT_NAME", displayLabelName, true);
                if (displayLabelName.Length == 0 || result)
                {
                    break;
                }
                displayLabelName = displayLabelName.Substring(1);
            }
            return displayLabelName;
        }

        #endregion

        #region TreeEvent

        /// <summary>
        /// 編集後処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AfterEditLabelSelectTree(object sender, RowColEventArgs e)
        {
            // The previous cursor is saved and restored in the outer finally, which also runs on
            // the early returns below.
            var cursol = Cursor;
            Cursor = Cursors.WaitCursor;

            try
            {
                var editRow = e.Row;
                var editCol = e.Col;

                // Only the tree column carries check boxes; edits in other columns are ignored.
                if (editCol == m_labelImportFlexGridTree.Tree.Column)
                {
                    // GetNewCheckEnum gives the state the check box is changing to; that state is
                    // then applied to the edited row and to every descendant row from
                    // GetGridTreeChildRowList.
                    var afterCellChk = m_labelImportFlexGridTree.GetNewCheckEnum(editRow, editCol);
                    var setRowList = new List<int>();
                    setRowList.Add(editRow);
                    setRowList.AddRange(m_labelImportFlexGridTree.GetGridTreeChildRowList(editRow));

                    // 選択時
                    if (afterCellChk == CheckEnum.TSChecked)
                    {
                        // 末端以外選択時は変更している行ＩＤの子要素とエラーノードは選択不可
                        var singleSelect = (setRowList.Count <= 1);
                        // A row with no descendants counts as a single selection. An error blocks
                        // checking only when it sits on a leaf entry among the affected rows, and
                        // unchecking skips this test entirely.
                        var errLabel = (setRowList
                            .Where((i) => (m_nodeLabelImportList[i].IsChild) && (m_nodeLabelImportList[i].IsError())).Count() > 0);
                        var isErrorSelect = errLabel ? true : false;

                        if (isErrorSelect)
                        {
                            // A single erroneous row is set back to unchecked, and the message for
                            // its ErrorType is shown.
                            if (singleSelect)
                            {
                                m_labelImportFlexGridTree.SetCellCheck(editRow, editCol, CheckEnum.TSUnchecked);
                                // エラーノードの場合、警告メッセージを表示する 
                                CheckSelectErrorMessage(m_nodeLabelImportList[editRow]);
                                return;
                            }

                            // For a branch containing erroneous leaves the user may go on. OK
                            // checks the rest of the branch, while any other answer unchecks the
                            // edited row and stops.
                            var msg =
                                Messages
                                    .LabelImportDataSelectControl_CannotMultiSelect;
                            var dialogResult =
                                UserInterfaceLayer.Common.MessageHelper.ShowConfirm(this, msg,
                                                                                   MessageBoxButtons.OKCancel,
                                                                                   MessageBoxDefaultButton.Button2);
                            if (DialogResult.OK != dialogResult)
                            {
                                m_labelImportFlexGridTree.SetCellCheck(editRow, editCol, CheckEnum.TSUnchecked);
                                return;
                            }
                        }
                    }

                    m_labelImportFlexGridTree.Redraw = false;
                    try
                    {
                        // Rows whose IsError() is true keep their current state, whether or not
                        // they are leaves.
                        foreach (var setRow in setRowList)
                        {
                            // エラーノードは何もしない
                            if (!m_nodeLabelImportList[setRow].IsError())
                            {
                                m_labelImportFlexGridTree.SetCellCheck(setRow, editCol, afterCellChk);
                            }
                        }

                        // The grid helpers then redraw internal nodes from level 0 and pass
                        // afterCellChk up from the edited row; they run inside the try so Redraw
                        // is restored even if they throw.
                        m_labelImportFlexGridTree.RedrawGridTreeInternalNode(0, true);
                        m_labelImportFlexGridTree.SetGridTreeParentCellCheck(editRow, 0, afterCellChk);
                    }
                    finally
                    {
                        m_labelImportFlexGridTree.Redraw = true;
                    }
                }
            }
            finally
            {
                Cursor = cursol;
            }
        }

        /// <summary>
        /// 選択不可メッセージ表示
        /// </summary>
        /// <param name="labelInfo">ラベル情報</param>
        private void CheckSelectErrorMessage(LabelImportGxw3DataInfo labelInfo)
        {
            // Only DeviceInvalid, DataTypeInvalid and StringSize have a message. For any other
            // ErrorType nothing is shown, though the caller has already unchecked the row.
            switch (labelInfo.ErrorType)
            {
                case LabelImportGxw3DataInfo.LabelImportErrorType.DeviceInvalid:
                    UserInterfaceLayer.Common.MessageHelper.ShowError(this, Messages.LabelImportDataSelectControl_CannotSelect_Device);
                    break;
                case LabelImportGxw3DataInfo.LabelImportErrorType.DataTypeInvalid:
                    UserInterfaceLayer.Common.MessageHelper.ShowError(this, Messages.LabelImportDataSelectControl_CannotSelect_DataType);
                    break;
                case LabelImportGxw3DataInfo.LabelImportErrorType.StringSize:
                    UserInterfaceLayer.Common.MessageHelper.ShowError(this, Messages.LabelImportDataSelectControl_CannotSelect_StringSize);
                    break;
            }
        }

        #endregion

        #region ButtonEvent

        /// <summary>
        /// OKボタン押下
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">空のイベント引数</param>
        private void ClickButtonOK(object sender, EventArgs e)
        {
            // The result is stored before OnPageClosed is raised, and CanLeavePage decides from
            // this stored value which checks to run.
            m_workPageResult = PageResult.OK;
            OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// Cancelボタン押下
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">空のイベント引数</param>
        private void ClickButtonCancel(object sender, EventArgs e)
        {
            // Same as OK, but records Cancel, which makes CanLeavePage ask for confirmation.
            m_workPageResult = PageResult.Cancel;
            OnPageClosed(EventArgs.Empty);
        }
        #endregion
    }
}
