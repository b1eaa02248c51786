/*
 * Shows a one-row grid for editing the watched data item of a value-change trigger and writes it
 * back to the business layer. EnterPage and LoadData call DataToView, which fetches the data set
 * for JobID and ID, keeps only the TRG_VLCG table and copies its single record into the local
 * table m_tableTarget. The grid runs in virtual mode, so cell values move through m_viewTarget in
 * the CellValueNeeded and CellValuePushed handlers. Typed edits, pastes and clears all pass
 * through CanSetCellTarget, which sets m_editing and recomputes the read-only data-type column.
 * FlushData and CanLeavePage call ViewToData, which copies the row back into TRG_VLCG and saves
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using BL = GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using Common = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using Data = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;
using Msg = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages;
using Res = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job {
  /// <summary>差分トリガ・値変化トリガ画面。</summary>
  public class JobTriggerValueChangedControl : Common.PageControl {
    /// <summary>コンポーネント。</summary>
    private IContainer components;
    /// <summary>ラベル。</summary>
    private Common.GroupTitleLabel m_valueChangedTitle;
    /// <summary>
    /// Outline label placed under the title; its text is the placeholder set in InitializeComponent
    /// until LoadResource runs.
    /// </summary>
    private Label m_valueChangedOutline;
    /// <summary>グリッド。</summary>
    private Common.CustomDataGridView m_gridTarget;
    /// <summary>コンテキストメニュー。</summary>
    private System.Windows.Forms.ContextMenuStrip m_menuTarget;
    /// <summary>メニュー(編集)。</summary>
    private System.Windows.Forms.ToolStripMenuItem m_menuEditTarget;
    /// <summary>メニュー(コピー)。</summary>
    private System.Windows.Forms.ToolStripMenuItem m_menuCopyTarget;
    /// <summary>メニュー(貼り付け)。</summary>
    private System.Windows.Forms.ToolStripMenuItem m_menuPasteTarget;
    /// <summary>メニュー(クリア)。</summary>
    private System.Windows.Forms.ToolStripMenuItem m_menuClearTarget;
    /// <summary>メニュー(行削除)。</summary>
    private System.Windows.Forms.ToolStripMenuItem m_menuDeleteTarget;

    /// <summary>列(Data(Watch))。</summary>
    private Data.DataSelectionColumn m_columnWatchData;
    /// <summary>列(DataType(WatchData))。</summary>
    private DataGridViewComboBoxColumn m_columnWatchDataType;

    /// <summary>データセット。</summary>
    private DataSet m_dataSet;

    /// <summary>テーブル(差分トリガ)。</summary>
    private DataTable m_tableTarget;

    /// <summary>ビュー(差分トリガ)。</summary>
    private DataView m_viewTarget;

    /// <summary>アシスタント(差分トリガ)。</summary>
    private Common.CustomDataGridViewAssist m_gridAssistTarget;

    /// <summary>入力ヘルパ。</summary>
    private Data.DataHelper m_dataHelper;

    /// <summary>編集中フラグ。</summary>
    private bool m_editing;

    /// <summary>
    /// コンストラクタ。
    /// </summary>
    public JobTriggerValueChangedControl() {
      // Initialize has to run after InitializeComponent, because it configures the columns and
      // grid that InitializeComponent creates.
      InitializeComponent();
      Initialize();
    }

    /// <summary>
    /// リソースを使用しているすべてのコンポーネントのクリーンアップを行う。
    /// </summary>
    /// <param name="disposing">管理リソースを破棄する場合は true、破棄しない場合は false。</param>
    protected override void Dispose(bool disposing) {
      // The data helper is released only on an explicit dispose; a finalizer-driven call leaves it
      // alone.
      if(disposing) {
        //設定データの入力ヘルパを解放。
        if(null != m_dataHelper) {
          m_dataHelper.Dispose();
          m_dataHelper = null;
        }
      }
      if(disposing && (null != components)) {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    #region コンポーネント デザイナで生成されたコード

    /// <summary>
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this.m_valueChangedTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
      this.m_valueChangedOutline = new System.Windows.Forms.Label();
      this.m_gridTarget = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
      this.m_columnWatchData = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn();
      this.m_columnWatchDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
      this.m_menuTarget = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.m_menuEditTarget = new System.Windows.Forms.ToolStripMenuItem();
      this.m_menuCopyTarget = new System.Windows.Forms.ToolStripMenuItem();
      this.m_menuPasteTarget = new System.Windows.Forms.ToolStripMenuItem();
      this.m_menuClearTarget = new System.Windows.Forms.ToolStripMenuItem();
      this.m_menuDeleteTarget = new System.Windows.Forms.ToolStripMenuItem();
      ((System.ComponentModel.ISupportInitialize)(this.m_gridTarget)).BeginInit();
      this.m_menuTarget.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_valueChangedTitle
      // 
      this.m_valueChangedTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right));
      this.m_valueChangedTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
      this.m_valueChangedTitle.Location = new System.Drawing.Point(0, 0);
      this.m_valueChangedTitle.Name = "m_valueChangedTitle";
      this.m_valueChangedTitle.Size = new System.Drawing.Size(730, 20);
      this.m_valueChangedTitle.TabIndex = 0;
      this.m_valueChangedTitle.Text = "ValueChanged";
      this.m_valueChangedTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // m_valueChangedOutline
      // 
      this.m_valueChangedOutline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right));
      this.m_valueChangedOutline.Location = new System.Drawing.Point(0, 30);
      this.m_valueChangedOutline.Name = "m_valueChangedOutline";
      this.m_valueChangedOutline.Size = new System.Drawing.Size(730, 20);
      this.m_valueChangedOutline.TabIndex = 0;
      this.m_valueChangedOutline.Text = "ValueChangedOutline";
      // 
      // m_gridTarget
      // 
      this.m_gridTarget.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
      this.m_gridTarget.ColumnHeadersHeight = 20;
      this.m_gridTarget.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      this.m_gridTarget.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnWatchData,
            this.m_columnWatchDataType});
      this.m_gridTarget.HideSelection = true;
      this.m_gridTarget.Location = new System.Drawing.Point(15, 70);
      this.m_gridTarget.Name = "m_gridTarget";
      this.m_gridTarget.RowHeadersVisible = false;
      this.m_gridTarget.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      this.m_gridTarget.RowTemplate.Height = 20;
      this.m_gridTarget.Size = new System.Drawing.Size(471, 40);
      this.m_gridTarget.TabIndex = 1;
      this.m_gridTarget.VirtualMode = true;
      this.m_gridTarget.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.CellContextMenuStripNeededGridTarget);
      this.m_gridTarget.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CellValidatingGrid);
      this.m_gridTarget.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededGrid);
      this.m_gridTarget.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValuePushedGrid);
      this.m_gridTarget.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownGridTarget);
      // 
      // m_columnWatchData
      // 
      this.m_columnWatchData.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.m_columnWatchData.ColumnType = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataCommon.UsableData.TYPE.ChangeTarget;
      this.m_columnWatchData.FillWeight = 260F;
      this.m_columnWatchData.HeaderText = "Data(Watch)";
      this.m_columnWatchData.Name = "m_columnWatchData";
      this.m_columnWatchData.ShowDeviceTag = true;
      this.m_columnWatchData.ShowVariableGlobal = true;
      // 
      // m_columnWatchDataType
      // 
      this.m_columnWatchDataType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.m_columnWatchDataType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
      this.m_columnWatchDataType.FillWeight = 208F;
      this.m_columnWatchDataType.HeaderText = "DataType";
      this.m_columnWatchDataType.Name = "m_columnWatchDataType";
      this.m_columnWatchDataType.ReadOnly = true;
      this.m_columnWatchDataType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      // 
      // m_menuTarget
      // 
      this.m_menuTarget.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_menuEditTarget,
            this.m_menuCopyTarget,
            this.m_menuPasteTarget,
            this.m_menuClearTarget,
            this.m_menuDeleteTarget});
      this.m_menuTarget.Name = "m_menuTarget";
      this.m_menuTarget.Size = new System.Drawing.Size(69, 114);
      // 
      // m_menuEditTarget
      // 
      this.m_menuEditTarget.Name = "m_menuEditTarget";
      this.m_menuEditTarget.Size = new System.Drawing.Size(68, 22);
      this.m_menuEditTarget.Click += new System.EventHandler(this.ClickMenuEditTarget);
      // 
      // m_menuCopyTarget
      // 
      this.m_menuCopyTarget.Name = "m_menuCopyTarget";
      this.m_menuCopyTarget.Size = new System.Drawing.Size(68, 22);
      this.m_menuCopyTarget.Click += new System.EventHandler(this.ClickMenuCopyTarget);
      // 
      // m_menuPasteTarget
      // 
      this.m_menuPasteTarget.Name = "m_menuPasteTarget";
      this.m_menuPasteTarget.Size = new System.Drawing.Size(68, 22);
      this.m_menuPasteTarget.Click += new System.EventHandler(this.ClickMenuPasteTarget);
      // 
      // m_menuClearTarget
      // 
      this.m_menuClearTarget.Name = "m_menuClearTarget";
      this.m_menuClearTarget.Size = new System.Drawing.Size(68, 22);
      this.m_menuClearTarget.Click += new System.EventHandler(this.ClickMenuClearTarget);
      // 
      // m_menuDeleteTarget
      // 
      this.m_menuDeleteTarget.Name = "m_menuDeleteTarget";
      this.m_menuDeleteTarget.Size = new System.Drawing.Size(68, 22);
      this.m_menuDeleteTarget.Click += new System.EventHandler(this.ClickMenuDeleteTarget);
      // 
      // JobTriggerValueChangedControl
      // 
      this.Controls.Add(this.m_valueChangedTitle);
      this.Controls.Add(this.m_valueChangedOutline);
      this.Controls.Add(this.m_gridTarget);
      this.Name = "JobTriggerValueChangedControl";
      this.Size = new System.Drawing.Size(730, 290);
      ((System.ComponentModel.ISupportInitialize)(this.m_gridTarget)).EndInit();
      this.m_menuTarget.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// ページの初期化を行う。
    /// </summary>
    private void Initialize() {
      // m_dataHelper stays null until DataToView, CellValidatingGrid or PasteTarget creates one,
      // so the watch-data logic expects one of those to run first.
      m_editing = false;
      m_dataHelper = null;

      InitializeGrid();

      // Registers m_gridTarget with an empty string in the base class's m_control list.
      m_control = new List<Common.PageControl.ControlField>() {
        new Common.PageControl.ControlField(string.Empty, m_gridTarget),
      };
    }

    /// <summary>
    /// グリッドを初期化を行う。
    /// </summary>
    private void InitializeGrid() {
      //コンボボックスセル。
      JobCommon.SetComboDataType(m_columnWatchDataType);
      //ヘッダ部。ヘッダ文字はハードコードでよい。
      m_gridTarget.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
      //行ヘッダ。狭いので中央揃えで表示する。
      m_gridTarget.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

      //列にデータソースの列を対応づける。
      m_columnWatchData.DataPropertyName = "UI_TARGET_DATA";
      // These names must match the column names of m_tableTarget below, because
      // CellValueNeededGrid and CellValuePushedGrid look up row cells by each grid column's
      // DataPropertyName.
      m_columnWatchDataType.DataPropertyName = "UI_TARGET_DATA_TYPE";

      //テーブル(差分トリガ)。
      m_tableTarget = new DataTable();
      // The watch column stores Data.Data objects, and the type column stores a UInt16 that is
      // always derived from that object and never typed in.
      m_tableTarget.Columns.Add("UI_TARGET_DATA", typeof(Data.Data));
      m_tableTarget.Columns.Add("UI_TARGET_DATA_TYPE", typeof(UInt16));

      //ビュー(差分トリガ)。
      m_viewTarget = new DataView(m_tableTarget);

      //アシスタント(差分トリガ)。
      m_gridAssistTarget = new Common.CustomDataGridViewAssist(m_gridTarget, m_viewTarget);
      // The assist object calls these delegates for each cell it pastes or clears and for each row
      // it deletes, so every such change goes through the same validation as typed input.
      m_gridAssistTarget.PasteCell = PasteCellTarget;
      m_gridAssistTarget.ClearCell = ClearCellTarget;
      m_gridAssistTarget.ClearRow = ClearRowTarget;

      //差分トリガ1行目の作成。
      m_tableTarget.Rows.Add(new object[] {});
      // The grid is virtual and its RowCount is set only here, so the page depends on the table
      // always holding exactly one row.
      m_gridTarget.RowCount = m_tableTarget.Rows.Count;
    }

    /// <summary>リソースの読み込み。</summary>
    public override void LoadResource() {
      //Windowsフォーム。
      System.Resources.ResourceManager resource = Res.ResourceManager;
      // Only the form's resources are applied here; the context menu is not a child control, so it
      // gets its own call next.
      Common.ResourceHelper.LoadResource(resource, this);

      //コンポーネント。
      Common.ResourceHelper.LoadResource(resource, this, m_menuTarget);
    }

    /// <summary>
    /// ページに入る時の処理。
    /// </summary>
    /// <param name="pageData">ページデータ。</param>
    public override void EnterPage(Common.PageData pageData) {
      // Clearing and re-adding restores the single-row layout before DataToView fills it.
      m_tableTarget.Rows.Clear();
      CreateData();
      DataToView();
    }

    /// <summary>
    /// データ出力。
    /// </summary>
    public override void FlushData() {
      // Writes the row into the TRG_VLCG table and then submits the data set.
      ViewToData();
    }

    /// <summary>
    /// データ再取得。
    /// </summary>
    public override void LoadData() {
      DataToView();
    }

    /// <summary>
    /// テーブルにデータを生成する。
    /// </summary>
    private void CreateData() {
      //差分トリガ1行目の作成。
      m_tableTarget.Rows.Add(new object[] {});
    }

    /// <summary>
    /// テーブルからデータを削除する。
    /// </summary>
    private void EraseData() {
      //unknownで埋める。
      DataRow rowT = m_tableTarget.Rows[0];
      // Blanks the row first, so that a missing TRG_VLCG table or one whose row count is not 1
      // shows an empty watch item with type 0.
      rowT.ItemArray = new object[] { Data.Data.Empty, 0 };
    }

    /// <summary>
    /// データをビューに出力する。
    /// </summary>
    private void DataToView() {
      //入力ヘルパを解放。
      if(null != m_dataHelper) {
        // A fresh helper is created on every load, matching what the validation and paste paths do
        // before they use it.
        m_dataHelper.Dispose();
        m_dataHelper = null;
      }
      //入力ヘルパ。
      m_dataHelper = new Data.DataHelper();

      //データクリア。
      EraseData();

      //設定データをロード。
      LoadDataSet();

      //差分トリガ。
      DataTable tableTarget = m_dataSet.Tables["TRG_VLCG"];
      // Only a table with exactly one row is read; with zero or two rows the cleared values from
      // EraseData stay in place.
      if(null != tableTarget) {
        //1レコード固定とする。
        if(1 == tableTarget.Rows.Count) {
          DataRow rowTarget = tableTarget.Rows[0];
          DataRow rowT = m_tableTarget.Rows[0];
          //ウォッチデータ。
          UInt16 targetCls = rowTarget.Field<UInt16>("TRGT_CLS_CD");
          // The three stored codes (class, tag, id) are combined into one Data.Data; ViewToData
          // later splits it back into Category, Tag and ID.
          UInt16 targetTag = rowTarget.Field<UInt16>("TRGT_DT_TG_ID");
          UInt16 target = rowTarget.Field<UInt16>("TRGT_DT_ID");
          Data.Data dataT =
            m_dataHelper.MakeData(targetCls, targetTag, target, 0, string.Empty);
          // The display type is recalculated from the data rather than read from storage, so it
          // always matches the watch item.
          UInt16 datatypeT = m_dataHelper.GetDisplayDataType(dataT, 0);
          rowT.ItemArray = new object[] { dataT, datatypeT };
        }
      }

      //グリッドに反映。
      m_gridTarget.Invalidate();
    }

    /// <summary>
    /// 設定データの取得を行う。
    /// </summary>
    private void LoadDataSet() {
      //値変化トリガの情報取得。
      BL.ConditionSetFormIF.GetData(JobID, ID, out m_dataSet);

      //関連テーブル全てを対象とはしない。
      List<DataTable> removeTable = new List<DataTable>();
      // Unwanted tables are collected first and removed in a second loop, because removing them
      // inside this loop would change the collection being enumerated.
      foreach(DataTable table in m_dataSet.Tables) {
        if("TRG_VLCG" != table.TableName) {
          removeTable.Add(table);
        }
      }
      foreach(DataTable table in removeTable) {
        m_dataSet.Tables.Remove(table);
      }
    }

    /// <summary>
    /// ビューから値を反映する。
    /// </summary>
    private void ViewToData() {
      //値変化トリガ情報。
      DataTable tableTarget = m_dataSet.Tables["TRG_VLCG"];
      // Each record in TRG_VLCG receives the values of the single grid row 0; in practice this is
      // the single record that DataToView loaded.
      foreach(DataRow rowTarget in tableTarget.Rows) {
        DataRow rowT = m_tableTarget.Rows[0];
        //ウォッチデータ。
        Data.Data target = rowT.Field<Data.Data>("UI_TARGET_DATA");
        // This reverses the split done in DataToView. Only the three id fields are written back,
        // and the display type is not stored.
        rowTarget.SetField<UInt16>("TRGT_CLS_CD", target.Category);
        rowTarget.SetField<UInt16>("TRGT_DT_TG_ID", target.Tag);
        rowTarget.SetField<UInt16>("TRGT_DT_ID", target.ID);
      }

      //設定データを登録。
      BL.ConditionSetFormIF.SetData(JobID, ID, m_dataSet);
    }

    /// <summary>
    /// <para>[処理名]遷移可否を取得。</para>
    /// <para>[処理説明]遷移可否を取得する。</para>
    /// </summary>
    ///<returns>遷移可否(true:遷移可、false:遷移不可)</returns>
    public override bool CanLeavePage(Common.PageData pageData) {
      //ビューにデータを反映。
      ViewToData();

      // Leaving the page is never blocked; the data is saved by ViewToData above either way.
      return true;
    }

    /// <summary>
    /// 編集中かどうかを答える。
    /// </summary>
    /// <returns>true 編集中、false 非編集中。</returns>
    public override bool IsEditing() {
      // Only CanSetCellTarget sets this flag to true.
      return m_editing;
    }

    #region グリッドのイベントで参照する処理

    /// <summary>CellValueNeeded時処理。データソースからグリッドへデータ移送。</summary>
    private void CellValueNeededGrid(object sender, DataGridViewCellValueEventArgs e) {
      //行情報。
      DataRowView rowV = m_viewTarget[e.RowIndex];
      // The view has no sort or filter, so a grid row index maps directly to the same table row
      // through m_viewTarget.
      DataRow row = rowV.Row;
      //該当セルのデータをコピーする。
      string propertyName = m_gridTarget.Columns[e.ColumnIndex].DataPropertyName;
      // The column's DataPropertyName selects the table column; for example, column 1 reads
      // UI_TARGET_DATA_TYPE.
      e.Value = row[propertyName];
    }

    /// <summary>CellValuePushed時処理。グリッドからデータソースへデータ移送。</summary>
    private void CellValuePushedGrid(object sender, DataGridViewCellValueEventArgs e) {
      //行情報。
      DataRowView rowV = m_viewTarget[e.RowIndex];
      DataRow row = rowV.Row;
      //該当セルのデータをコピーする。
      string propertyName = m_gridTarget.Columns[e.ColumnIndex].DataPropertyName;
      // By this point CanSetCellTarget has already stored the validated value during
      // CellValidating; this handler then stores the pushed value into the same cell.
      row[propertyName] = e.Value;

      //グリッドに反映。
      m_gridTarget.Invalidate();
    }

    /// <summary>
    /// CellValidating時処理。現在編集中のセルに対して値を反映しようと
    /// する場合、内容の妥当性チェックを行ってから反映する。
    /// </summary>
    private void CellValidatingGrid(object sender, DataGridViewCellValidatingEventArgs e) {
      //編集中セルのみ扱う。
      if(m_gridTarget.IsCurrentCellDirty) {
        //入力ヘルパを解放。
        if(null != m_dataHelper) {
          // The helper is rebuilt before validation because SetCellTarget uses it to compute the
          // data type.
          m_dataHelper.Dispose();
          m_dataHelper = null;
        }
        //入力ヘルパ。
        m_dataHelper = new Data.DataHelper();

        DataGridViewRow gridRow = m_gridTarget.Rows[e.RowIndex];
        DataRowView rowV = m_viewTarget[gridRow.Index];
        // The row is found through the view, just as in the value-transfer handlers.
        DataRow row = rowV.Row;
        //行単位で処理する。
        bool setAble = CanSetCellTarget(e.ColumnIndex, row, e.FormattedValue, true);
        // Cancelling keeps the cell in edit mode and stops the pushed value from reaching the
        // table.
        if(!setAble) {
          //行全体の変更を許容しない。
          e.Cancel = true;
        }
      }
    }

    /// <summary>該当グリッドセルに対して値を反映する。入力規則も併せて行う。</summary>
    /// <param name="columnIndex">列インデックス。</param>
    /// <param name="row">行データ。</param>
    /// <param name="formattedValue">書式設定済みの入力。</param>
    /// <param name="withCheck">入力規則チェックを行うかどうか。</param>
    /// <returns>true 反映を許容する、false 反映を許容しない(行全体の変更を行わない)。</returns>
    private bool CanSetCellTarget(int columnIndex, DataRow row, object formattedValue,
                                  bool withCheck) {
      //入力不可なら何もしない。
      if(!IsEnabledCellTarget(columnIndex, row)) {
        // Cells that cannot be edited report success without changing anything, so one read-only
        // cell does not reject a whole paste or clear.
        return true;
      }

      if(withCheck) {
        //入力値の確認。
        bool checkOk = CheckItemGridTarget(formattedValue, columnIndex);
        // A failed check returns before SetCellTarget runs, so the row is left unchanged.
        if(!checkOk) {
          //入力規則に反する。
          return false;
        }
      }

      //セルに反映する。
      SetCellTarget(columnIndex, row, formattedValue);

      //編集中フラグ。
      m_editing = true;

      // Reaching this point marks the page as edited, even when SetCellTarget ignored a value that
      // was not a Data.Data.
      return true;
    }

    /// <summary>該当グリッドセルに値を反映する。内部で使用。</summary>
    /// <param name="columnIndex">列インデックス。</param>
    /// <param name="row">行データ。</param>
    /// <param name="formattedValue">書式設定済みの入力。</param>
    private void SetCellTarget(int columnIndex, DataRow row, object formattedValue) {
      //差分トリガ。
      if(m_columnWatchData.Index == columnIndex) {
        //ウォッチデータ。
        Data.Data data = formattedValue as Data.Data;
        // A value that is not a Data.Data, such as raw text, is ignored here, so callers convert
        // it first, as PasteCellTarget does with TryParse.
        if(null != data) {
          row.SetField<Data.Data>("UI_TARGET_DATA", data);
          //ウォッチデータ型。自動計算項目。
          UInt16 dataType = m_dataHelper.GetDisplayDataType(data, 0);
          // Derived type column: each successful write of the watch data also rewrites its display
          // type.
          row.SetField<UInt16>("UI_TARGET_DATA_TYPE", dataType);
        }
      }
    }

    /// <summary>該当グリッドセルが入力可能かどうか(行モード固定)。</summary>
    /// <param name="columnIndex">列インデックス。</param>
    /// <param name="row">行データ。</param>
    /// <returns>true 入力可能である、false 入力可能でない。</returns>
    private bool IsEnabledCellTarget(int columnIndex, DataRow row) {
      //入力可否。
      bool enabled = false;
      //差分トリガ。
      if(m_columnWatchData.Index == columnIndex) {
        // Only the watch-data column can be edited; the type column is always derived.
        enabled = true;
      }
      return enabled;
    }

    /// <summary>該当グリッドセルに対して入力規則のチェックを行う。</summary>
    /// <param name="value">セルの値。</param>
    /// <param name="columnIndex">列インデックス。</param>
    /// <returns>true 入力規則に問題がない、false 入力規則に問題がある。</returns>
    private bool CheckItemGridTarget(object value, int columnIndex) {
      //入力規則の確認。
      bool itemAll = true;
      //差分トリガ。
      if(m_columnWatchData.Index == columnIndex && !Data.DataCommon.CheckData(m_columnWatchData, value)) {
        // Only the watch column is checked; any other column passes with true.
        itemAll = false;
      }
      // true means every rule passed for this column.
      return itemAll;
    }

    /// <summary>TargetのKeyDown時処理。削除/貼り付け操作。</summary>
    private void KeyDownGridTarget(object sender, KeyEventArgs e) {
      //ショートカット・キー。
      if(Keys.Delete == e.KeyCode) {
        //セル・クリア。
        ClearTarget();
      } else
      if(Keys.Control == (Keys.Control & e.Modifiers) && Keys.V == e.KeyCode) {
        //貼り付け。
        PasteTarget();
      }
    }

    #endregion

    #region TARGETのコンテキストメニュー

    /// <summary>TARGETのCellContextMenuStripNeeded時処理。コンテキストメニュー表示するかどうか。</summary>
    private void CellContextMenuStripNeededGridTarget(object sender, DataGridViewCellContextMenuStripNeededEventArgs e) {
      // Row index -1 is the header row, so no menu appears there, and none appears while a cell is
      // being edited, so the editor's own menu is not replaced.
      if(0 <= e.RowIndex && !m_gridTarget.IsCurrentCellInEditMode) {
        e.ContextMenuStrip = m_menuTarget;
      }
    }

    /// <summary>「編集」クリック時処理。</summary>
    private void ClickMenuEditTarget(object sender, EventArgs e) {
      // Editing, copying and the clipboard handling for paste, clear and delete are carried out by
      // CustomDataGridViewAssist.
      m_gridAssistTarget.Edit();
    }

    /// <summary>「コピー」クリック時処理。</summary>
    private void ClickMenuCopyTarget(object sender, EventArgs e) {
      // The copy uses the grid's ClipboardCopyMode, which is set to leave header text out.
      m_gridAssistTarget.Copy();
    }

    /// <summary>「貼り付け」クリック時処理。</summary>
    private void ClickMenuPasteTarget(object sender, EventArgs e) {
      // The menu item and the Ctrl+V shortcut share PasteTarget.
      PasteTarget();
    }

    /// <summary>TARGETのペースト処理を行う。</summary>
    private void PasteTarget() {
      //入力ヘルパを解放。
      if(null != m_dataHelper) {
        // PasteCellTarget calls TryParse on this helper, so a fresh one has to exist before Paste
        // starts.
        m_dataHelper.Dispose();
        m_dataHelper = null;
      }
      //入力ヘルパ。
      m_dataHelper = new Data.DataHelper();

      //ペースト。
      m_gridAssistTarget.Paste();

      // The grid is virtual, so it must be repainted to show values that were written straight
      // into the table.
      m_gridTarget.Invalidate();
    }

    /// <summary>「TARGET」ペースト中間処理。</summary>
    private void PasteCellTarget(Common.PasteCellEventArgs e) {
      //入力不可なら何もしない。
      if(!IsEnabledCellTarget(e.ColumnIndex, e.Row)) {
        // Returning true lets the paste carry on past cells that cannot be edited.
        e.Result = true;
        return;
      }

      //入力チェックフラグ。
      bool checkOk = true;

      //入力値。
      object value = e.Value;

      //差分トリガ。
      if(m_columnWatchData.Index == e.ColumnIndex) {
        Data.Data targetData;
        DataSet userErrors;
        // Clipboard input is raw, so it is turned into a Data.Data here; on failure the helper's
        // error set is shown and the cell is rejected.
        bool checkData = m_dataHelper.TryParse(e.Value, out targetData, out userErrors);
        if(!checkData) {
          //入力規則に反する。ここでは1つのアイテムに対するエラーのみ取り扱う。
          Common.MessageHelper.ShowError(this, userErrors, string.Empty);
          // checkOk stays false, so the second validation below is skipped and only one error is
          // shown.
          checkOk = false;
        } else {
          //値。
          value = targetData;
        }
      }
      if(checkOk) {
        //セルに反映する(入力規則に反する値ならば、行自体を反映させない)。
        checkOk = CanSetCellTarget(e.ColumnIndex, e.Row, value, true);
        // The parsed value can still fail the column rule in CheckItemGridTarget, and that case
        // gets a separate error naming the column header and the raw pasted value.
        if(!checkOk) {
          //入力値が正しくない場合。
          string note = Common.MessageHelper.MakeErrorNote(m_gridTarget.Columns[e.ColumnIndex].HeaderText, e.Value);
          using(DataSet errors = Common.MessageHelper.MakeErrorSet(21764, 0,
                                                                  0,
                                                                  string.Empty, note)) {
            // The error set is created inside a using block, so it is disposed once the message
            // has been shown.
            Common.MessageHelper.ShowError(this, errors, string.Empty);
          }
        }
      }

      //結果。
      e.Result = checkOk;
    }

    /// <summary>「クリア」クリック時処理。</summary>
    private void ClickMenuClearTarget(object sender, EventArgs e) {
      // The menu item and the Delete key share ClearTarget.
      ClearTarget();
    }

    /// <summary>TARGETをクリアする。</summary>
    private void ClearTarget() {
      // false is passed here, while DeleteRowTarget passes true.
      m_gridAssistTarget.Clear(false);

      m_gridTarget.Invalidate();
    }

    /// <summary>「TARGET」セルクリア中間処理。</summary>
    private void ClearCellTarget(Common.ClearCellEventArgs e) {
      // Cells in other columns report success without changing anything.
      bool checkOk = true;

      //差分トリガ。
      if(m_columnWatchData.Index == e.ColumnIndex) {
        //行単位で処理する。Unknownで設定する。
        checkOk = CanSetCellTarget(e.ColumnIndex, e.Row, Data.Data.Empty, false);
      }

      // The assist reads Result to decide whether the clear is accepted.
      e.Result = checkOk;
    }

    /// <summary>「行削除」クリック時処理。</summary>
    private void ClickMenuDeleteTarget(object sender, EventArgs e) {
      DeleteRowTarget();
    }

    /// <summary>TARGETの行削除を行う。</summary>
    private void DeleteRowTarget() {
      // The confirmation and the delete happen only when the assist reports that a delete message
      // applies.
      bool isDelMessage = m_gridAssistTarget.IsDeleteMessage();
      if(isDelMessage) {
        //メッセージ表示确认。
        string confirm = Msg.Common_ConfirmDeleteRow;
        DialogResult result = Common.MessageHelper.ShowConfirm(this, confirm,
                                         MessageBoxButtons.OKCancel,
                                         MessageBoxDefaultButton.Button2);
        //结果触发。
        if(DialogResult.OK == result) { //確定
          // Row deletion is done as a clear, so the single row stays and only its values are reset
          // to Empty through ClearRowTarget.
          m_gridAssistTarget.Clear(true);

          // The grid is repainted only when the user chose OK.
          m_gridTarget.Invalidate();
        }
      }
    }

    /// <summary>「TARGET」行クリア中間処理。</summary>
    private bool ClearRowTarget(DataRow row) {
      // Clearing a row means writing Data.Empty into the watch column without rule checks, which
      // also resets the type column through SetCellTarget.
      bool checkOk = true;

      // Because withCheck is false, the result is always true.
      checkOk = CanSetCellTarget(m_columnWatchData.Index, row, Data.Data.Empty, false);

      return checkOk;
    }

    #endregion

    #region プロパティ

    /// <summary>ID。</summary>
    public UInt16 ID {
      // Passed together with JobID to ConditionSetFormIF to select the record to read and save.
      get;
      set;
    }

    /// <summary>JobID。</summary>
    public UInt16 JobID {
      // It has to be set before EnterPage, because LoadDataSet and ViewToData use it.
      get;
      set;
    }

    #endregion

  }
}
