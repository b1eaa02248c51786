/*
 * Lets the user choose which component labels to update or unlink after a global-label import.
 * PrepareControl loads a DataSet through LabelDataUpdateFormIF and keeps only the rows whose
 * imported label is missing or has a different address or data type. EnterPage then builds a
 * three-level check-box tree in the flex grid: a root node, one node per TG_ID, and one leaf per
 * kept row. Checking a node cascades to its children and updates its parents. On OK, the checked
 * leaves are written into the DataSet, sent to UpdateLabel, confirmed and committed; on Cancel the
 * user confirms and the interface's Cancel is called. PrepareControl must run before EnterPage,
 * because the tree is built from the m_dataSet and m_labelUpdateList that it fills.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.LabelImport
{
    public partial class LabelUpdateDataSelectControl : PageControl
    {
        #region public Properties

        /// <summary>
        /// GetMemoryImportInfoを実行したときの情報
        /// </summary>
        public Dictionary<UInt16, List<LabelImportGxw3DataInfo>> updateGlobalLabelList { get; set; }

        ///<summary>アクセスデバイス名</summary>
        public string AccessDeviceName { get; set; }

        ///<summary>GXW3プロジェクトパス</summary>
        public String GXW3ProjectPath { get; set; }

        ///<summary>アクセスデバイスID</summary>
        public UInt16 AccessDeviceID { get; set; }

        ///<summary>部品ラベルID</summary>
        public UInt16 DeviceTagID { get; set; }

        ///<summary>ラベルのタイプ</summary>
        public UInt16 LabelType { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// LabelUpdateDataSelectControlの新しいインスタンスを初期化します。
        /// </summary>
        public LabelUpdateDataSelectControl()
        {
            // InitializeComponent has to run first, because Initialize writes into the grid and
            // buttons that it creates.
            InitializeComponent();
            this.Initialize();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void Initialize()
        {
            this.AcceptButton = this.m_buttonOK;
            this.CancelButton = this.m_buttonCancel;

            // Starts empty, not null, so GetSelectedData returns an empty list before OK has been
            // handled.
            m_selectedData = new List<Tuple<DataRow, LabelImportGxw3DataInfo>>();
            updateGlobalLabelList = new Dictionary<UInt16, List<LabelImportGxw3DataInfo>>();

            // Header texts go into row 0 of the grid, which the designer creates with Rows.Count =
            // 1; the GridCol values match the five columns configured there.
            this.m_labelUpdateFlexGridTree[(int)GridRow.Header, (int)GridCol.DataName]
                = Properties.Resources.LabelUpdateDataSelectControl_m_columnElementName_HeaderText;
            this.m_labelUpdateFlexGridTree[(int)GridRow.Header, (int)GridCol.TargetDevice]
                = Properties.Resources.LabelUpdateDataSelectControl_m_columnAccessDevice_HeaderText;
            this.m_labelUpdateFlexGridTree[(int)GridRow.Header, (int)GridCol.Type]
                = Properties.Resources.LabelUpdateDataSelectControl_m_columnType_HeaderText;
            this.m_labelUpdateFlexGridTree[(int)GridRow.Header, (int)GridCol.Device]
                = Properties.Resources.LabelUpdateDataSelectControl_m_columnLabelDeviceMemory_HeaderText;
            this.m_labelUpdateFlexGridTree[(int)GridRow.Header, (int)GridCol.DataType]
                = Properties.Resources.LabelUpdateDataSelectControl_m_columnLabelDataType_HeaderText;

            // Grid-wide editing is switched on so the check boxes in the tree column can be
            // toggled and raise AfterEdit; the Device and DataType columns are locked again below
            // so their values stay read-only.
            this.m_labelUpdateFlexGridTree.AllowEditing = true;
            // Narrows the name column from the designer's 240 to 150 and lets the user resize it,
            // since it holds the indented tree text.
            this.m_labelUpdateFlexGridTree.Cols[(int)GridCol.DataName].Width = 150;
            this.m_labelUpdateFlexGridTree.Cols[(int)GridCol.DataName].AllowResizing = true;

            this.m_labelUpdateFlexGridTree.ExtentColList = new List<int>() { (int)GridCol.DataName };
            this.m_labelUpdateFlexGridTree.Cols[(int)GridCol.Device].AllowEditing = false;
            this.m_labelUpdateFlexGridTree.Cols[(int)GridCol.DataType].AllowEditing = false;

            // A named grid style with red text, applied to Device/DataType cells whose value would
            // change or be cleared.
            this.m_cellStyleUpdate = this.m_labelUpdateFlexGridTree.Styles.Add("update");
            this.m_cellStyleUpdate.ForeColor = System.Drawing.Color.Red;
        }

        #endregion

        #region PageControl member

        /// <summary>
        /// リソースロード処理
        /// </summary>
        public override void LoadResource()
        {
            // Applies localized texts from the project's resource manager to this control's child
            // controls.
            ResourceManager resources = Properties.Resources.ResourceManager;
            ResourceHelper.LoadResource(resources, this);
        }

        /// <summary>
        /// ページに入った直後に呼ばれます
        /// </summary>
        /// <param name="pageData">ページ間で受け渡すデータ。</param>
        public override void EnterPage(PageData pageData)
        {
            // Init runs before the grid is filled; LoadGlobalLabel reads m_dataSet and
            // m_labelUpdateList, which only PrepareControl sets, so that call must already have
            // happened.
            LabelDataUpdateFormIF.Init();

            this.LoadGlobalLabel();
        }

        /// <summary>
        /// ページを終了できるかを判定するために呼ばれます。
        /// </summary>
        /// <param name="pageData">ページ間で受け渡すデータ。</param>
        /// <returns>falseが返却された場合、画面は遷移しません。</returns>
        public override bool CanLeavePage(PageData pageData)
        {
            bool ret = true;

            // The wait cursor covers the confirmation dialogs and the update calls; the previous
            // cursor is restored before returning.
            Cursor oldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // m_workPageResult was set by the OK or Cancel click handler; any value other than OK
            // (including None) is treated as Cancel.
            if (PageResult.OK == m_workPageResult)
            {
                // 「OK」が押下された場合
                ret = this.CanLeavePageOK();
            }
            else
            {
                // 「キャンセル」が押下された場合
                ret = this.CanLeavePageCancel();
            }

            if (!ret)
            {
                // Resetting to None keeps the page open and means LeavePage will not report OK or
                // Cancel until a button is pressed again.
                m_workPageResult = PageResult.None;
            }

            Cursor.Current = oldCursor;

            return ret;
        }

        /// <summary>
        /// 画面処理完了ボタン押下
        /// </summary>
        private bool CanLeavePageOK()
        {
            bool ret = true;

            //入力を取得し、リスト格納処理
            this.ViewToData();

            //選択された項目がないか否か
            if (m_selectedData.Count == 0)
            {
                // Nothing checked: show an error and stay on the page without touching the
                // DataSet.
                String message = Properties.Messages.LabelUpdateDataSelectControl_ConfirmSelect;

                MessageHelper.ShowError(this, message);
                ret = false;
            }

            if (ret)
            {
                // AcceptChanges just above this loop fixes the current row values as the original
                // state, so the RejectChanges at the end can undo exactly the edits made below,
                // whatever the outcome.
                DataRow updateRow;
                LabelImportGxw3DataInfo updateInfo;
                //決定項目のRowStateを決定
                m_dataSet.AcceptChanges();
                //ラベルと部品ラベルを紐づける
                foreach (System.Tuple<DataRow, LabelImportGxw3DataInfo> content in m_selectedData)
                {
                    updateRow = content.Item1;
                    updateInfo = content.Item2;

                    // A null info comes from ViewToData for unlink rows; clearing GLB_LB detaches
                    // the label, and the address fields are left as they are.
                    if (updateInfo == null)
                    {
                        updateRow["GLB_LB"] = string.Empty;
                    }
                    else
                    {
                        // For an update row, the address, data type code and string size are
                        // copied from the imported label into the component row.
                        updateRow["TP_ADDR"] = updateInfo.Address;
                        updateRow["DT_TYP_CD"] = updateInfo.DataType;
                        updateRow["STR_SZ"] = updateInfo.Length;
                    }
                }

                //紐づけ処理Update
                DataSet updateAfterInfo;
                // Sends the edited DataSet to the business layer; on failure updateAfterInfo
                // carries the details shown in the error dialog, and nothing is committed.
                ret = LabelDataUpdateFormIF.UpdateLabel(m_dataSet, out updateAfterInfo);
                if (!ret)
                {
                    MessageHelper.ShowError(this, updateAfterInfo
                        , 16
                        , Properties.Messages.DefaultToolErrorMsg_0082);
                }

                //紐づけ処理OKもしくはCancel
                if (ret)
                {
                    // 確定確認
                    String message = Properties.Messages.LabelUpdateDataSelectControl_ConfirmUpdate;
                    // Button2 (Cancel) is the default, so pressing Enter does not commit the
                    // change.
                    DialogResult selectButton = MessageHelper.ShowConfirm(
                        this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                    if (selectButton == DialogResult.OK)
                    {
                        //紐づけ情報を確定
                        LabelDataUpdateFormIF.Commit();

                        DataSet oResultInfoData = null;
                        // Called only after Commit; when it returns false, its result DataSet is
                        // shown as information, but the page still closes with OK.
                        if (!LabelDataUpdateFormIF.CheckDataCountInfomation(out oResultInfoData))
                        {
                            MessageHelper.ShowInformation(
                                this, oResultInfoData, 16, "");
                        }
                    }
                    else
                    {
                        // Declining the confirmation keeps the page open; Commit is not called, so
                        // the earlier UpdateLabel result is left uncommitted.
                        ret = false;
                    }
                }
                // Reverts the in-memory row edits made after AcceptChanges on every path, so a
                // retry starts from the same values that the tree was built from.
                m_dataSet.RejectChanges();
            }
            return ret;
        }

        /// <summary>
        /// 画面処理キャンセルボタン押下
        /// </summary>
        private bool CanLeavePageCancel()
        {
            bool ret = true;

            // キャンセル確認
            String message = Properties.Messages.LabelUpdateDataSelectControl_ConfirmCancel;
            DialogResult selectButton = MessageHelper.ShowConfirm(
                this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
            // Anything other than OK in the confirmation keeps the page open, and
            // LabelDataUpdateFormIF.Cancel is not called.
            if (DialogResult.OK != selectButton)
            {
                ret = false;
            }

            if (ret)
            {
                //紐づけ情報を取消
                LabelDataUpdateFormIF.Cancel();
            }
            return ret;
        }

        /// <summary>
        /// ページから出るときに呼ばれます。
        /// </summary>
        /// <param name="pageData">ページ間で受け渡すデータ。</param>
        public override void LeavePage(PageData pageData)
        {
            // Publishes the button result only now, after CanLeavePage has accepted leaving.
            this.PageResult = this.m_workPageResult;
        }

        /// <summary>
        /// 画面表示の準備処理
        /// </summary>
        public bool PrepareControl()
        {
            bool ret = false;

            // An empty import result means there is nothing to compare, so false is returned and
            // m_dataSet is left unset.
            if (updateGlobalLabelList.Count() == 0)
                return ret;

            DataSet oGetLabelUpdateTreeData = null;
            // The tree DataSet becomes the working set shared by CreateUpdateLabelList,
            // LoadGlobalLabel and the OK handling.
            LabelDataUpdateFormIF.GetUpdateLabelTree(out oGetLabelUpdateTreeData);
            this.m_dataSet = oGetLabelUpdateTreeData;

            //表示作成処理
            this.CreateUpdateLabelList();
            // Returns true only when at least one label row differs from the import; false tells
            // the caller there is nothing to show.
            if (m_labelUpdateList.Count() == 0)
            {
                ret = false;
            }
            else
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// データ画面更新するリストを作る
        /// </summary>
        private void CreateUpdateLabelList()
        {
            // Rebuilt on each call, so repeated PrepareControl calls do not add entries twice.
            this.m_labelUpdateList = new List<Tuple<DataRow, LabelImportGxw3DataInfo>>();
            //部品・ラベル情報部品ラベル削除フラグ0
            var dataTable = from element in m_dataSet.Tables["COMPONENTS_DEVICE_TAGS_LIST"].AsEnumerable()
                                                    where !string.IsNullOrEmpty(element.Field<String>("GLB_LB"))
                                                    && 0 == element.Field<UInt16>("DLT_FG")
                                                    orderby element.Field<UInt16>("TG_ID"), element.Field<UInt16>("CMPNT_ID")
                                                    group element by element.Field<UInt16>("TG_ID") into elementGroup
                                                    select elementGroup;
            // The query orders by TG_ID and then CMPNT_ID before grouping, so rows of one TG_ID
            // are contiguous in m_labelUpdateList; LoadGlobalLabel depends on that order to emit
            // one tag node per run of equal TG_ID values.
            foreach (var group in dataTable)
            {
                foreach (DataRow labelData in group)
                {
                    // Rows whose device is not among the imported devices are skipped entirely,
                    // neither updated nor unlinked.
                    UInt16 deviceId = labelData.Field<UInt16>("DEV_ID");
                    if (this.updateGlobalLabelList.ContainsKey(deviceId))
                    {
                        String globalLabel = labelData.Field<String>("GLB_LB");
                        List<LabelImportGxw3DataInfo> globalLabelList = this.updateGlobalLabelList[deviceId];

                        // Matches the row's global label name against the non-error child entries
                        // of that device's import list; the first match wins, and null means the
                        // label is no longer present.
                        LabelImportGxw3DataInfo findData = (from data in globalLabelList
                                                            where data.IsChild
                                                            && !data.IsError()
                                                            && data.OrglLabelNameList == globalLabel
                                                            select data).FirstOrDefault();

                        UInt16 dataType = labelData.Field<UInt16>("DT_TYP_CD");
                        UInt16 Length = labelData.Field<UInt16>("STR_SZ");
                        String address = labelData.Field<String>("TP_ADDR");

                        // The display name is built the same way as the import's DataTypeName so
                        // the two strings can be compared; for a string type with STR_SZ 10, the
                        // name gets "(10)" appended, and an import reporting "(20)" then counts as
                        // changed.
                        String strDataTypeName = Common.DataType.GetDataType2Resource(dataType);

                        if (Common.DataType.IsString(dataType))
                        {
                            strDataTypeName += "(" + labelData.Field<UInt16>("STR_SZ") + ")";
                        }
                        // A row is listed when its label is gone (findData null) or when its
                        // address or data type name differs; rows that are identical are left out.
                        if (findData == null || findData.Address != address || findData.DataTypeName != strDataTypeName)
                        {
                            this.m_labelUpdateList.Add(new Tuple<DataRow, LabelImportGxw3DataInfo>(labelData, findData));
                        }
                    }
                }

            }
        }

        /// <summary>
        /// データ画面更新表示用アクセスデバイス名リスト作る
        /// </summary>
        private void CreateAccessDeviceNameList()
        {
            // Only devices with DLT_FG 0 are included, and LoadGlobalLabel looks up each listed
            // row's DEV_ID here; an ID not present makes that lookup throw KeyNotFoundException.
            m_targetDeviceNameList = new Dictionary<ushort, string>();
            DataTable deviceNameTable = this.m_dataSet.Tables["DEVICE_NAME_LIST"];

            foreach (DataRow deviceName in deviceNameTable.Rows)
            {
                UInt16 deleteFlg = (UInt16)deviceName["DLT_FG"];
                if (deleteFlg == 0)
                {
                    UInt16 deviceId = deviceName.Field<UInt16>("DEV_ID");
                    String deviceNameString = deviceName.Field<String>("DEV_NM");
                    // Dictionary.Add throws ArgumentException if two active rows share a DEV_ID.
                    this.m_targetDeviceNameList.Add(deviceId, deviceNameString);
                }
            }
        }

        /// <summary>
        /// 画面更新表示用部品ラベル名リスト作る
        /// </summary>
        private void CreateDeviceTagNameList()
        {
            // Unlike the device list, all tag rows are taken, with no delete-flag filter; a
            // duplicate TG_ID would make Add throw.
            m_deviceTagNameList = new Dictionary<ushort, string>();
            DataTable deviceTagTable = this.m_dataSet.Tables["COMPONENTS_DEVICE_TAGS"];

            foreach (DataRow deviceTag in deviceTagTable.Rows)
            {
                UInt16 tagId = deviceTag.Field<UInt16>("TG_ID");
                String tagName = deviceTag.Field<String>("TG_NM");
                this.m_deviceTagNameList.Add(tagId, tagName);
            }
        }

        /// <summary>
        /// グローバルラベル-部品ラベル取込みポップアップ情報
        /// </summary>
        private void LoadGlobalLabel()
        {
            //ノードのMap
            m_nodeLabelUpdateList = new Dictionary<int, Tuple<DataRow, LabelImportGxw3DataInfo>>();
            // Both name lookups are rebuilt from m_dataSet before the grid is filled, since the
            // rows below index them by DEV_ID and TG_ID.
            this.CreateAccessDeviceNameList();
            this.CreateDeviceTagNameList();

            //グリッドの行数
            int groupTagNum = this.m_labelUpdateList.GroupBy(tag => tag.Item1.Field<UInt16>("TG_ID")).Count();
            // Row count is the root node, plus one node per distinct TG_ID, plus one leaf per
            // listed label, plus the fixed header rows; for example 2 tags, 3 labels and 1 fixed
            // row gives 1 + 2 + 3 + 1 = 7.
            this.m_labelUpdateFlexGridTree.Rows.Count
                = 1                              // 表ノード
                + groupTagNum                    // 部品ラベル数
                + this.m_labelUpdateList.Count   // 画面更新をするデータ数
                + this.m_labelUpdateFlexGridTree.Rows.Fixed;

            // ここから表示モード
            this.m_labelUpdateFlexGridTree.Redraw = false;

            // Running index of non-fixed rows written so far; each node takes Rows.Fixed + rows
            // and then advances it.
            int rows = 0;

            //Nodeを作成1段目
            int labelCreateColumn = this.m_labelUpdateFlexGridTree.Rows.Fixed + rows++;
            // Root node at level 0, captioned from resources; its other cells are disabled so only
            // its check box is usable.
            this.m_labelUpdateFlexGridTree[labelCreateColumn, (int)GridCol.DataName]
                = Properties.Resources.LabelUpdateDataSelectControl_DeviceTag;
            this.m_labelUpdateFlexGridTree.SetCellEnabled(labelCreateColumn, (int)GridCol.TargetDevice, false);
            this.m_labelUpdateFlexGridTree.SetCellEnabled(labelCreateColumn, (int)GridCol.Type, false);
            this.m_labelUpdateFlexGridTree.SetCellEnabled(labelCreateColumn, (int)GridCol.Device, false);
            this.m_labelUpdateFlexGridTree.SetCellEnabled(labelCreateColumn, (int)GridCol.DataType, false);
            this.m_labelUpdateFlexGridTree.Rows[labelCreateColumn].IsNode = true;
            this.m_labelUpdateFlexGridTree.Rows[labelCreateColumn].Node.Level = 0;
            // Every node starts unchecked, so nothing is selected until the user checks it.
            this.m_labelUpdateFlexGridTree.SetCellCheck(labelCreateColumn, this.m_labelUpdateFlexGridTree.Tree.Column, CheckEnum.TSUnchecked);

            // Tracks the TG_ID of the last tag node written, so a new level-1 node is emitted each
            // time the ID changes between consecutive rows.
            UInt16 currentDeviceTagId = 0;
            foreach (Tuple<DataRow, LabelImportGxw3DataInfo> tuple in m_labelUpdateList)
            {
                DataRow labelRow = tuple.Item1;
                LabelImportGxw3DataInfo childInfo  = tuple.Item2;

                UInt16 deviceId = labelRow.Field<UInt16>("DEV_ID");
                String globalLabel = labelRow.Field<String>("GLB_LB");
                UInt16 dataType = labelRow.Field<UInt16>("DT_TYP_CD");
                UInt16 length = labelRow.Field<UInt16>("STR_SZ");
                String address = labelRow.Field<String>("TP_ADDR");

                // Display name of the currently stored data type, compared below with the import's
                // name to decide which cells turn red.
                String strDataTypeName = Common.DataType.GetDataType2Resource(dataType);
                if (Common.DataType.IsString(dataType))
                {
                    strDataTypeName += "(" + labelRow.Field<UInt16>("STR_SZ") + ")";
                }

                // 1:更新 2:関連解除
                UInt16 changeType = 1;
                if (childInfo != null)
                {
                    // The imported values are written into the row only temporarily, so
                    // DeviceTagFormIF can test them against the component; CancelEdit restores the
                    // stored values afterwards.
                    labelRow.BeginEdit();
                    labelRow["TP_ADDR"] = childInfo.Address;
                    labelRow["STR_SZ"] = childInfo.Length;
                    labelRow["DT_TYP_CD"] = childInfo.DataType;
                    // When this check returns true, the imported address and type are treated as
                    // an unlink (2) rather than an update (1).
                    if (DeviceTagFormIF.IsCommponentAddressDataType(labelRow, out dataType))
                    {
                        changeType = 2;
                    }
                    else
                    {
                        changeType = 1;
                    }
                    labelRow.CancelEdit();
                }
                else
                {
                    //関連解除
                    changeType = 2;
                }

                // A new tag node (level 1) is inserted before the first label of each TG_ID run,
                // captioned with the name from m_deviceTagNameList.
                if (currentDeviceTagId != labelRow.Field<UInt16>("TG_ID"))
                {
                    //部品ラベル名称
                    currentDeviceTagId = labelRow.Field<UInt16>("TG_ID");
                    labelCreateColumn = this.m_labelUpdateFlexGridTree.Rows.Fixed + rows++;
                    this.m_labelUpdateFlexGridTree[labelCreateColumn, (int)GridCol.DataName]
                        = m_deviceTagNameList[labelRow.Field<UInt16>("TG_ID")];
                    this.m_labelUpdateFlexGridTree.SetCellEnabled(labelCreateColumn, (int)GridCol.TargetDevice, false);
                    this.m_labelUpdateFlexGridTree.SetCellEnabled(labelCreateColumn, (int)GridCol.Type, false);
                    this.m_labelUpdateFlexGridTree.SetCellEnabled(labelCreateColumn, (int)GridCol.Device, false);
                    this.m_labelUpdateFlexGridTree.SetCellEnabled(labelCreateColumn, (int)GridCol.DataType, false);
                    this.m_labelUpdateFlexGridTree.Rows[labelCreateColumn].IsNode = true;
                    this.m_labelUpdateFlexGridTree.Rows[labelCreateColumn].Node.Level = 1;
                    this.m_labelUpdateFlexGridTree.SetCellCheck(
                        labelCreateColumn, this.m_labelUpdateFlexGridTree.Tree.Column, CheckEnum.TSUnchecked);
                }

                //ラベル名
                labelCreateColumn = this.m_labelUpdateFlexGridTree.Rows.Fixed + rows++;
                // Leaf row shows the component name and the access device name from the lookup
                // built above.
                this.m_labelUpdateFlexGridTree[labelCreateColumn, (int)GridCol.DataName] =
                    labelRow.Field<String>("CMPNT_NM");
                this.m_labelUpdateFlexGridTree[labelCreateColumn, (int)GridCol.TargetDevice] =
                    this.m_targetDeviceNameList[labelRow.Field<UInt16>("DEV_ID")];

                //関連解除
                if (2 == changeType)
                {
                    // Unlink rows show the release text and "-" for device and data type, both
                    // marked red; ViewToData later recognizes them by this Type text.
                    this.m_labelUpdateFlexGridTree[labelCreateColumn, (int)GridCol.Type]
                        = Properties.Resources.LabelUpdateDataSelectControl_RelationRelease;
                    this.m_labelUpdateFlexGridTree[labelCreateColumn, (int)GridCol.Device] = "-";
                    this.m_labelUpdateFlexGridTree[labelCreateColumn, (int)GridCol.DataType] = "-";

                    this.m_labelUpdateFlexGridTree.SetCellStyle(labelCreateColumn, (int)GridCol.Device, m_cellStyleUpdate);
                    this.m_labelUpdateFlexGridTree.SetCellStyle(labelCreateColumn, (int)GridCol.DataType, m_cellStyleUpdate);
                }
                else
                {
                    //設定
                    this.m_labelUpdateFlexGridTree[labelCreateColumn, (int)GridCol.Type]
                        = Properties.Resources.LabelUpdateDataSelectControl_Update;
                    //デバイス
                    this.m_labelUpdateFlexGridTree[labelCreateColumn, (int)GridCol.Device] = childInfo.Address;
                    //データ型
                    this.m_labelUpdateFlexGridTree[labelCreateColumn, (int)GridCol.DataType] = childInfo.DataTypeName;

                    // For update rows, only the cells whose value actually changes are marked red:
                    // the address compared with TP_ADDR and the type name compared with the stored
                    // name.
                    if (childInfo.Address != address)
                    {
                        this.m_labelUpdateFlexGridTree.SetCellStyle(labelCreateColumn, (int)GridCol.Device, m_cellStyleUpdate);
                    }
                    if (childInfo.DataTypeName != strDataTypeName)
                    {
                        this.m_labelUpdateFlexGridTree.SetCellStyle(labelCreateColumn, (int)GridCol.DataType, m_cellStyleUpdate);
                    }
                }

                // Label leaves are level-2 nodes with no children, which is how ViewToData tells
                // them apart from the root and tag nodes.
                this.m_labelUpdateFlexGridTree.Rows[labelCreateColumn].IsNode = true;
                this.m_labelUpdateFlexGridTree.Rows[labelCreateColumn].Node.Level = 2;
                this.m_labelUpdateFlexGridTree.SetCellCheck(
                    labelCreateColumn, this.m_labelUpdateFlexGridTree.Tree.Column, CheckEnum.TSUnchecked);

                // Maps the grid row index to its source tuple so ViewToData can turn checked rows
                // back into DataRow/import pairs.
                m_nodeLabelUpdateList.Add(labelCreateColumn, tuple);
            }

            // 表示モード変更
            this.m_labelUpdateFlexGridTree.Redraw = true;
            
        }

        /// <summary>
        /// 入力を取得し、リスト格納処理
        /// </summary>
        private void ViewToData()
        {
            // チェックされているノード情報
            List<int> checkedRow = new List<int>();

            // Scans every non-fixed row, from Rows.Fixed up to Rows.Count - 1.
            for (int i = 0; i < this.m_labelUpdateFlexGridTree.Rows.Count - this.m_labelUpdateFlexGridTree.Rows.Fixed; i++)
            {
                int row = this.m_labelUpdateFlexGridTree.Rows.Fixed + i;
                int controlColumn = this.m_labelUpdateFlexGridTree.Tree.Column;
                int children = this.m_labelUpdateFlexGridTree.Rows[row].Node.Children;
                CheckEnum check = this.m_labelUpdateFlexGridTree.GetCellCheck(row, controlColumn);

                // Only checked rows with no child nodes are collected, so checked root or tag
                // nodes contribute nothing by themselves.
                if (children == 0 && check == CheckEnum.TSChecked)
                {
                    //子ノードで選択している項目を追加
                    checkedRow.Add(row);
                }
            }

            List<Tuple<DataRow, LabelImportGxw3DataInfo>> dataLabelSelectList = new List<Tuple<DataRow, LabelImportGxw3DataInfo>>();

            foreach (int row in checkedRow)
            {
                // Rows whose Type cell shows the release text get a null import entry, even when
                // an import entry exists; CanLeavePageOK treats null as clearing GLB_LB.
                if ((string)Properties.Resources.LabelUpdateDataSelectControl_RelationRelease == this.m_labelUpdateFlexGridTree[row, (int)GridCol.Type].ToString())
                {
                    dataLabelSelectList.Add(
                        new Tuple<DataRow, LabelImportGxw3DataInfo>(
                            this.m_nodeLabelUpdateList[row].Item1, null));
                }
                else
                {
                    dataLabelSelectList.Add(this.m_nodeLabelUpdateList[row]);
                }
            }

            // Replaces the previous selection completely, so unchecked rows from an earlier
            // attempt do not carry over.
            this.m_selectedData = dataLabelSelectList;
        }

        /// <summary>
        /// 選択したリスト取得処理
        /// </summary>
        public IList<Tuple<DataRow, LabelImportGxw3DataInfo>> GetSelectedData()
        {
            // Returns the field itself, filled by ViewToData when OK is handled, and empty until
            // then.
            return this.m_selectedData;
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// 編集後イベント
        /// </summary>
        private void AfterEditLabelSelectTree(object sender, RowColEventArgs e)
        {
            Cursor oldCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                int row = e.Row;
                int column = e.Col;

                // Only edits in the tree column, which holds the check boxes, are handled; other
                // columns are ignored.
                if (column == this.m_labelUpdateFlexGridTree.Tree.Column)
                {
                    // チェックの状態
                    CheckEnum check = this.m_labelUpdateFlexGridTree.GetNewCheckEnum(row, column);

                    // 自身のノードも加える
                    List<int> rows = new List<int>();
                    rows.Add(row);

                    // The new state is applied to the edited row and all of its descendants, so
                    // checking a tag node checks each of its labels.
                    rows.AddRange(this.m_labelUpdateFlexGridTree.GetGridTreeChildRowList(row));

                    // 再描画を止める
                    this.m_labelUpdateFlexGridTree.Redraw = false;
                    try
                    {
                        //自身と子ノードのチェックを変更
                        foreach (int children in rows)
                        {
                            // Redraw stays off while the states are set and is turned back on in
                            // the finally block, even if a grid call throws.
                            this.m_labelUpdateFlexGridTree.SetCellCheck(children, column, check);
                        }

                        // 親の表示を変更
                        this.m_labelUpdateFlexGridTree.RedrawGridTreeInternalNode(0, true);

                        // 親のチェックを変更
                        this.m_labelUpdateFlexGridTree.SetGridTreeParentCellCheck(row, (int)GridCol.DataName, check);
                    }
                    finally
                    {
                        // 再描画する
                        this.m_labelUpdateFlexGridTree.Redraw = true;
                    }
                }
            }
            finally
            {
                // Restored in finally so the wait cursor does not remain after an exception.
                this.Cursor = oldCursor;
            }
        }


        /// <summary>
        /// OKボタンイベント
        /// </summary>
        private void ClickButtonOK(object sender, EventArgs e)
        {
            // Stores which button was pressed, for CanLeavePage and LeavePage to act on;
            // PageResult itself is only set in LeavePage.
            m_workPageResult = PageResult.OK;
            OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// キャンセルボタンイベント
        /// </summary>
        private void ClickButtonCancel(object sender, EventArgs e)
        {
            // Stores Cancel so CanLeavePage asks for confirmation and calls
            // LabelDataUpdateFormIF.Cancel instead of updating.
            m_workPageResult = PageResult.Cancel;
            OnPageClosed(EventArgs.Empty);
        }

        #endregion

        #region Private member

        /// <summary>
        /// アクセスデバイス名の項目
        /// </summary>
        private Dictionary<UInt16, String> m_targetDeviceNameList = new Dictionary<UInt16, String>();
        
        /// <summary>
        /// 部品ラベル名の項目
        /// </summary>
        private Dictionary<UInt16, String> m_deviceTagNameList = new Dictionary<UInt16, String>();

        /// <summary>
        /// 子ノードのLabelImportGxw3DataInfo
        /// </summary>
        private Dictionary<int, Tuple<DataRow, LabelImportGxw3DataInfo>> m_nodeLabelUpdateList
            = new Dictionary<int, Tuple<DataRow, LabelImportGxw3DataInfo>>();

        /// <summary>
        /// 更新するラベルの項目
        /// </summary>
        private List<Tuple<DataRow, LabelImportGxw3DataInfo>> m_labelUpdateList
            = new List<Tuple<DataRow, LabelImportGxw3DataInfo>>();


        /// <summary>
        /// 入力された値
        /// </summary>
        private List<Tuple<DataRow, LabelImportGxw3DataInfo>> m_selectedData;

        /// <summary>
        /// 作業用ページ処理結果
        /// </summary>
        private PageResult m_workPageResult;

        /// <summary>
        /// 作業用データセット
        /// </summary>
        private DataSet m_dataSet;

        /// <summary>
        /// Red-text style created in Initialize and applied to changed or cleared Device and
        /// DataType cells.
        /// </summary>
        private CellStyle m_cellStyleUpdate;

        #endregion

        #region

        /// <summary>グリッド列位置</summary>
        private enum GridCol
        {
            /// <summary>
            /// Column indices used with the grid indexer; they follow the order of the designer's
            /// five columns, and column 0 is also the tree column.
            /// </summary>
            DataName = 0,
            TargetDevice = 1,
            Type = 2,
            Device = 3,
            DataType = 4,
        }

        /// <summary>グリッド行位置</summary>
        private enum GridRow
        {
            /// <summary>
            /// Index of the header row whose cells get the column captions in Initialize.
            /// </summary>
            Header = 0, //ヘッダー行
        }

        #endregion
    }
}
