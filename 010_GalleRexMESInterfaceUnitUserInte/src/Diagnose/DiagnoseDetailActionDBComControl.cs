/*
 * Shows the detail of one diagnosed DB communication action on screen and also builds that detail
 * as DataSet tables for file output. EnterPage picks panels and captions by CommunicationType,
 * then DataToView copies the ACTION_DETAIL row matching ActionID into text boxes and the matching
 * DB_ACTION_DETAIL rows into m_tableDetailDBList, which the virtual-mode grid reads through
 * CellValueNeeded. GetCreateFileValueData repeats this on hidden InFile controls and
 * m_tableInCreateFile and reads them back as text. GetCreateFileTitleData builds the matching
 * title rows. DetailDataSet, ActionID and CommunicationType must be set before either path runs.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

// ReSharper disable once CheckNamespace
namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    /// <summary>
    /// DB情報詳細表示画面を制御する基底クラスです
    /// </summary>
    public partial class DiagnoseDetailActionDBComControl : PageControl
    {
        #region メンバ変数

        /// <summary>
        /// データセット
        /// </summary>
        private DataSet m_dataSet;

        /// <summary>
        /// DB情報詳細一覧テーブル
        /// </summary>
        private DataTable m_tableDetailDBList;

        /// <summary>
        /// DB情報詳細一覧ビュー
        /// </summary>
        private DataView m_viewDetailDBList;

        /// <summary>
        /// ファイル出力用DB情報詳細一覧テーブル
        /// </summary>
        private DataTable m_tableInCreateFile = null;

        /// <summary>
        /// ファイル出力用DB情報詳細一覧ビュー
        /// </summary>
        private DataView m_viewInCreateFile = null;

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on the explicit Dispose path (disposing true); on the
            // finalizer path only the base class cleanup runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_actionResult = new System.Windows.Forms.Label();
            this.m_actionResultTextBox = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_actionResultTextBoxInFile = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_detailDBListDataGridView = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_columnOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseDBComAccessField = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseDBComAccessDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_columnDiagnoseDBComArrow = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_columnDiagnoseDBComAssignValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseDBComMESData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDBComMESDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_detailDBListDataGridViewInCreateFile = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_columnOrderInFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseDBComAccessFieldInFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseDBComAccessDataTypeInFile = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_columnDiagnoseDBComArrowInFile = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_columnDiagnoseDBComAssignValueInFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseDBComMESDataInFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDBComMESDataTypeInFile = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_actionSQL = new System.Windows.Forms.Label();
            this.AccessFieldPanel = new System.Windows.Forms.Panel();
            this.m_recordNum3TextBox = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_recordNum2TextBox = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_recordNum1TextBox = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_recordNum3 = new System.Windows.Forms.Label();
            this.m_recordNum2 = new System.Windows.Forms.Label();
            this.m_recordNum1 = new System.Windows.Forms.Label();
            this.AccessFieldPanelInFile = new System.Windows.Forms.Panel();
            this.m_recordNum3TextBoxInFile = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_recordNum2TextBoxInFile = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_recordNum1TextBoxInFile = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_recordNum3InFile = new System.Windows.Forms.Label();
            this.m_recordNum2InFile = new System.Windows.Forms.Label();
            this.m_recordNum1InFile = new System.Windows.Forms.Label();
            this.m_backNumTextBox = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_backNum = new System.Windows.Forms.Label();
            this.m_actionSQLTextBox = new System.Windows.Forms.TextBox();
            this.m_actionSQLTextBoxInFile = new System.Windows.Forms.TextBox();
            this.AccessProcedurePanel = new System.Windows.Forms.Panel();
            this.ActionExceptionPanel = new System.Windows.Forms.Panel();
            this.ActionExceptionPanelInFile = new System.Windows.Forms.Panel();
            this.m_actionException = new System.Windows.Forms.Label();
            this.m_actionExceptionInFile = new System.Windows.Forms.Label();
            this.m_actionExceptionTextBox = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_actionExceptionTextBoxInFile = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.DBErrorNoPanel = new System.Windows.Forms.Panel();
            this.DBErrorNoPanelInFile = new System.Windows.Forms.Panel();
            this.m_dbErrorNo = new System.Windows.Forms.Label();
            this.m_dbErrorNoInFile = new System.Windows.Forms.Label();
            this.m_dbErrorNoTextBox = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_dbErrorNoTextBoxInFile = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_dbErrorFactorMsg = new System.Windows.Forms.Label();
            this.m_dbErrorFactorMsgTextBox = new System.Windows.Forms.TextBox();
            this.m_dbErrorFactorMsgTextBoxInFile = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_detailDBListDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_detailDBListDataGridViewInCreateFile)).BeginInit();
            this.AccessFieldPanel.SuspendLayout();
            this.AccessFieldPanelInFile.SuspendLayout();
            this.AccessProcedurePanel.SuspendLayout();
            this.ActionExceptionPanel.SuspendLayout();
            this.ActionExceptionPanelInFile.SuspendLayout();
            this.DBErrorNoPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_actionResult
            // 
            this.m_actionResult.AutoSize = true;
            this.m_actionResult.Location = new System.Drawing.Point(25, 10);
            this.m_actionResult.Name = "m_actionResult";
            this.m_actionResult.Size = new System.Drawing.Size(71, 12);
            this.m_actionResult.TabIndex = 0;
            this.m_actionResult.Text = "ActionResult";
            // 
            // m_actionResultTextBox
            // 
            this.m_actionResultTextBox.Location = new System.Drawing.Point(170, 7);
            this.m_actionResultTextBox.Name = "m_actionResultTextBox";
            this.m_actionResultTextBox.ReadOnly = true;
            this.m_actionResultTextBox.Size = new System.Drawing.Size(130, 19);
            this.m_actionResultTextBox.TabIndex = 1;
            // 
            // m_actionResultTextBoxInFile
            // 
            this.m_actionResultTextBoxInFile.Location = new System.Drawing.Point(0, 0);
            this.m_actionResultTextBoxInFile.Name = "m_actionResultTextBoxInFile";
            this.m_actionResultTextBoxInFile.Size = new System.Drawing.Size(10, 10);
            this.m_actionResultTextBoxInFile.Visible = false;
            // 
            // m_detailDBListDataGridView
            // 
            this.m_detailDBListDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_detailDBListDataGridView.ColumnHeadersHeight = 20;
            this.m_detailDBListDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_detailDBListDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnOrder,
            this.m_columnDiagnoseDBComAccessField,
            this.m_columnDiagnoseDBComAccessDataType,
            this.m_columnDiagnoseDBComArrow,
            this.m_columnDiagnoseDBComAssignValue,
            this.m_columnDiagnoseDBComMESData,
            this.m_columnDBComMESDataType});
            this.m_detailDBListDataGridView.Location = new System.Drawing.Point(315, 7);
            this.m_detailDBListDataGridView.Name = "m_detailDBListDataGridView";
            this.m_detailDBListDataGridView.ReadOnly = true;
            this.m_detailDBListDataGridView.RowHeadersWidth = 60;
            this.m_detailDBListDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_detailDBListDataGridView.RowTemplate.Height = 20;
            this.m_detailDBListDataGridView.Size = new System.Drawing.Size(510, 159);
            this.m_detailDBListDataGridView.TabIndex = 5;
            this.m_detailDBListDataGridView.VirtualMode = true;
            this.m_detailDBListDataGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededDetailDBListDataGridView);
            // 
            // m_columnOrder
            // 
            this.m_columnOrder.HeaderText = "Order";
            this.m_columnOrder.Name = "m_columnOrder";
            this.m_columnOrder.ReadOnly = true;
            this.m_columnOrder.Visible = false;
            // 
            // m_columnDiagnoseDBComAccessField
            // 
            this.m_columnDiagnoseDBComAccessField.HeaderText = "AccessField";
            this.m_columnDiagnoseDBComAccessField.Name = "m_columnDiagnoseDBComAccessField";
            this.m_columnDiagnoseDBComAccessField.ReadOnly = true;
            this.m_columnDiagnoseDBComAccessField.Width = 150;
            // 
            // m_columnDiagnoseDBComAccessDataType
            // 
            this.m_columnDiagnoseDBComAccessDataType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnDiagnoseDBComAccessDataType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_columnDiagnoseDBComAccessDataType.HeaderText = "DataType";
            this.m_columnDiagnoseDBComAccessDataType.Name = "m_columnDiagnoseDBComAccessDataType";
            this.m_columnDiagnoseDBComAccessDataType.ReadOnly = true;
            this.m_columnDiagnoseDBComAccessDataType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnDiagnoseDBComAccessDataType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // m_columnDiagnoseDBComArrow
            // 
            this.m_columnDiagnoseDBComArrow.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnDiagnoseDBComArrow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_columnDiagnoseDBComArrow.HeaderText = "Arrow";
            this.m_columnDiagnoseDBComArrow.Name = "m_columnDiagnoseDBComArrow";
            this.m_columnDiagnoseDBComArrow.ReadOnly = true;
            this.m_columnDiagnoseDBComArrow.Width = 30;
            // 
            // m_columnDiagnoseDBComAssignValue
            // 
            this.m_columnDiagnoseDBComAssignValue.HeaderText = "AssignValue";
            this.m_columnDiagnoseDBComAssignValue.Name = "m_columnDiagnoseDBComAssignValue";
            this.m_columnDiagnoseDBComAssignValue.ReadOnly = true;
            this.m_columnDiagnoseDBComAssignValue.Width = 110;
            // 
            // m_columnDiagnoseDBComMESData
            // 
            this.m_columnDiagnoseDBComMESData.HeaderText = "Data(MESInterFaceUnit)";
            this.m_columnDiagnoseDBComMESData.Name = "m_columnDiagnoseDBComMESData";
            this.m_columnDiagnoseDBComMESData.ReadOnly = true;
            this.m_columnDiagnoseDBComMESData.Width = 150;
            // 
            // m_columnDBComMESDataType
            // 
            this.m_columnDBComMESDataType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnDBComMESDataType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_columnDBComMESDataType.HeaderText = "DataType";
            this.m_columnDBComMESDataType.Name = "m_columnDBComMESDataType";
            this.m_columnDBComMESDataType.ReadOnly = true;
            this.m_columnDBComMESDataType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnDBComMESDataType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // m_detailDBListDataGridViewInCreateFile
            // 
            this.m_detailDBListDataGridViewInCreateFile.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnOrderInFile,
            this.m_columnDiagnoseDBComAccessFieldInFile,
            this.m_columnDiagnoseDBComAccessDataTypeInFile,
            this.m_columnDiagnoseDBComArrowInFile,
            this.m_columnDiagnoseDBComAssignValueInFile,
            this.m_columnDiagnoseDBComMESDataInFile,
            this.m_columnDBComMESDataTypeInFile});
            this.m_detailDBListDataGridViewInCreateFile.Location = new System.Drawing.Point(0, 0);
            this.m_detailDBListDataGridViewInCreateFile.Name = "m_detailDBListDataGridViewInCreateFile";
            this.m_detailDBListDataGridViewInCreateFile.Size = new System.Drawing.Size(10, 10);
            this.m_detailDBListDataGridViewInCreateFile.TabIndex = 0;
            this.m_detailDBListDataGridViewInCreateFile.VirtualMode = true;
            this.m_detailDBListDataGridViewInCreateFile.Visible = false;
            this.m_detailDBListDataGridViewInCreateFile.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededDetailDBListDataGridViewInCreateFile);
            // 
            // m_columnOrderInFile
            // 
            this.m_columnOrderInFile.Name = "m_columnOrderInFile";
            // 
            // m_columnDiagnoseDBComAccessFieldInFile
            // 
            this.m_columnDiagnoseDBComAccessFieldInFile.Name = "m_columnDiagnoseDBComAccessFieldInFile";
            // 
            // m_columnDiagnoseDBComAccessDataTypeInFile
            // 
            this.m_columnDiagnoseDBComAccessDataTypeInFile.Name = "m_columnDiagnoseDBComAccessDataTypeInFile";
            // 
            // m_columnDiagnoseDBComArrowInFile
            // 
            this.m_columnDiagnoseDBComArrowInFile.Name = "m_columnDiagnoseDBComArrowInFile";
            // 
            // m_columnDiagnoseDBComAssignValueInFile
            // 
            this.m_columnDiagnoseDBComAssignValueInFile.Name = "m_columnDiagnoseDBComAssignValueInFile";
            // 
            // m_columnDiagnoseDBComMESDataInFile
            // 
            this.m_columnDiagnoseDBComMESDataInFile.Name = "m_columnDiagnoseDBComMESDataInFile";
            // 
            // m_columnDBComMESDataTypeInFile
            // 
            this.m_columnDBComMESDataTypeInFile.Name = "m_columnDBComMESDataTypeInFile";
            // 
            // m_actionSQL
            // 
            this.m_actionSQL.AutoSize = true;
            this.m_actionSQL.Location = new System.Drawing.Point(25, 220);
            this.m_actionSQL.Name = "m_actionSQL";
            this.m_actionSQL.Size = new System.Drawing.Size(59, 12);
            this.m_actionSQL.TabIndex = 0;
            this.m_actionSQL.Text = "ActionSQL";
            // 
            // AccessFieldPanel
            // 
            this.AccessFieldPanel.Controls.Add(this.m_recordNum3TextBox);
            this.AccessFieldPanel.Controls.Add(this.m_recordNum2TextBox);
            this.AccessFieldPanel.Controls.Add(this.m_recordNum1TextBox);
            this.AccessFieldPanel.Controls.Add(this.m_recordNum3);
            this.AccessFieldPanel.Controls.Add(this.m_recordNum2);
            this.AccessFieldPanel.Controls.Add(this.m_recordNum1);
            this.AccessFieldPanel.Location = new System.Drawing.Point(25, 108);
            this.AccessFieldPanel.Name = "AccessFieldPanel";
            this.AccessFieldPanel.Size = new System.Drawing.Size(275, 96);
            this.AccessFieldPanel.TabIndex = 4;
            // 
            // m_recordNum3TextBox
            // 
            this.m_recordNum3TextBox.Location = new System.Drawing.Point(145, 66);
            this.m_recordNum3TextBox.Name = "m_recordNum3TextBox";
            this.m_recordNum3TextBox.ReadOnly = true;
            this.m_recordNum3TextBox.Size = new System.Drawing.Size(130, 19);
            this.m_recordNum3TextBox.TabIndex = 4;
            // 
            // m_recordNum2TextBox
            // 
            this.m_recordNum2TextBox.Location = new System.Drawing.Point(145, 33);
            this.m_recordNum2TextBox.Name = "m_recordNum2TextBox";
            this.m_recordNum2TextBox.ReadOnly = true;
            this.m_recordNum2TextBox.Size = new System.Drawing.Size(130, 19);
            this.m_recordNum2TextBox.TabIndex = 3;
            // 
            // m_recordNum1TextBox
            // 
            this.m_recordNum1TextBox.Location = new System.Drawing.Point(145, 0);
            this.m_recordNum1TextBox.Name = "m_recordNum1TextBox";
            this.m_recordNum1TextBox.ReadOnly = true;
            this.m_recordNum1TextBox.Size = new System.Drawing.Size(130, 19);
            this.m_recordNum1TextBox.TabIndex = 2;
            // 
            // m_recordNum3
            // 
            this.m_recordNum3.AutoSize = true;
            this.m_recordNum3.Location = new System.Drawing.Point(0, 69);
            this.m_recordNum3.Name = "m_recordNum3";
            this.m_recordNum3.Size = new System.Drawing.Size(70, 12);
            this.m_recordNum3.TabIndex = 0;
            this.m_recordNum3.Text = "RecordNum3";
            // 
            // m_recordNum2
            // 
            this.m_recordNum2.AutoSize = true;
            this.m_recordNum2.Location = new System.Drawing.Point(0, 36);
            this.m_recordNum2.Name = "m_recordNum2";
            this.m_recordNum2.Size = new System.Drawing.Size(70, 12);
            this.m_recordNum2.TabIndex = 0;
            this.m_recordNum2.Text = "RecordNum2";
            // 
            // m_recordNum1
            // 
            this.m_recordNum1.AutoSize = true;
            this.m_recordNum1.Location = new System.Drawing.Point(0, 3);
            this.m_recordNum1.Name = "m_recordNum1";
            this.m_recordNum1.Size = new System.Drawing.Size(70, 12);
            this.m_recordNum1.TabIndex = 0;
            this.m_recordNum1.Text = "RecordNum1";
            // 
            // AccessFieldPanelInFile
            // 
            this.AccessFieldPanelInFile.Controls.Add(this.m_recordNum3TextBoxInFile);
            this.AccessFieldPanelInFile.Controls.Add(this.m_recordNum2TextBoxInFile);
            this.AccessFieldPanelInFile.Controls.Add(this.m_recordNum1TextBoxInFile);
            this.AccessFieldPanelInFile.Controls.Add(this.m_recordNum3InFile);
            this.AccessFieldPanelInFile.Controls.Add(this.m_recordNum2InFile);
            this.AccessFieldPanelInFile.Controls.Add(this.m_recordNum1InFile);
            this.AccessFieldPanelInFile.Location = new System.Drawing.Point(0, 0);
            this.AccessFieldPanelInFile.Name = "AccessFieldPanelInFile";
            this.AccessFieldPanelInFile.Size = new System.Drawing.Size(10, 10);
            this.AccessFieldPanelInFile.Visible = false;
            // 
            // m_recordNum3TextBoxInFile
            // 
            this.m_recordNum3TextBoxInFile.Location = new System.Drawing.Point(0, 0);
            this.m_recordNum3TextBoxInFile.Name = "m_recordNum3TextBoxInFile";
            this.m_recordNum3TextBoxInFile.Visible = false;
            this.m_recordNum3TextBoxInFile.Size = new System.Drawing.Size(10, 10);
            // 
            // m_recordNum2TextBoxInFile
            // 
            this.m_recordNum2TextBoxInFile.Location = new System.Drawing.Point(0, 0);
            this.m_recordNum2TextBoxInFile.Name = "m_recordNum2TextBoxInFile";
            this.m_recordNum2TextBoxInFile.Visible = false;
            this.m_recordNum2TextBoxInFile.Size = new System.Drawing.Size(10, 10);
            // 
            // m_recordNum1TextBoxInFile
            // 
            this.m_recordNum1TextBoxInFile.Location = new System.Drawing.Point(0, 0);
            this.m_recordNum1TextBoxInFile.Name = "m_recordNum1TextBoxInFile";
            this.m_recordNum1TextBoxInFile.Visible = false;
            this.m_recordNum1TextBoxInFile.Size = new System.Drawing.Size(10, 10);
            // 
            // m_recordNum3InFile
            // 
            this.m_recordNum3InFile.Location = new System.Drawing.Point(0, 0);
            this.m_recordNum3InFile.Name = "m_recordNum3InFile";
            this.m_recordNum3InFile.Visible = false;
            this.m_recordNum3InFile.Size = new System.Drawing.Size(10, 10);
            // 
            // m_recordNum2InFile
            // 
            this.m_recordNum2InFile.Location = new System.Drawing.Point(0, 0);
            this.m_recordNum2InFile.Name = "m_recordNum2InFile";
            this.m_recordNum2InFile.Size = new System.Drawing.Size(10, 10);
            this.m_recordNum2InFile.Visible = false;
            // 
            // m_recordNum1InFile
            // 
            this.m_recordNum1InFile.Location = new System.Drawing.Point(0, 0);
            this.m_recordNum1InFile.Name = "m_recordNum1InFile";
            this.m_recordNum1InFile.Size = new System.Drawing.Size(10, 10);
            this.m_recordNum1InFile.Visible = false;
            // 
            // m_backNumTextBox
            // 
            this.m_backNumTextBox.Location = new System.Drawing.Point(145, 0);
            this.m_backNumTextBox.Name = "m_backNumTextBox";
            this.m_backNumTextBox.ReadOnly = true;
            this.m_backNumTextBox.Size = new System.Drawing.Size(130, 19);
            this.m_backNumTextBox.TabIndex = 1;
            // 
            // m_backNum
            // 
            this.m_backNum.AutoSize = true;
            this.m_backNum.Location = new System.Drawing.Point(0, 3);
            this.m_backNum.Name = "m_backNum";
            this.m_backNum.Size = new System.Drawing.Size(54, 12);
            this.m_backNum.TabIndex = 0;
            this.m_backNum.Text = "BackNum";
            // 
            // m_actionSQLTextBox
            // 
            this.m_actionSQLTextBox.Location = new System.Drawing.Point(170, 220);
            this.m_actionSQLTextBox.Multiline = true;
            this.m_actionSQLTextBox.Name = "m_actionSQLTextBox";
            this.m_actionSQLTextBox.ReadOnly = true;
            this.m_actionSQLTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_actionSQLTextBox.Size = new System.Drawing.Size(655, 60);
            this.m_actionSQLTextBox.TabIndex = 6;
            // 
            // m_actionSQLTextBoxInFile
            // 
            this.m_actionSQLTextBoxInFile.Location = new System.Drawing.Point(10, 10);
            this.m_actionSQLTextBoxInFile.Name = "m_actionSQLTextBoxInFile";
            this.m_actionSQLTextBoxInFile.Size = new System.Drawing.Size(10, 10);
            this.m_actionSQLTextBoxInFile.Visible = false;
            // 
            // AccessProcedurePanel
            // 
            this.AccessProcedurePanel.Controls.Add(this.m_backNum);
            this.AccessProcedurePanel.Controls.Add(this.m_backNumTextBox);
            this.AccessProcedurePanel.Location = new System.Drawing.Point(25, 75);
            this.AccessProcedurePanel.Name = "AccessProcedurePanel";
            this.AccessProcedurePanel.Size = new System.Drawing.Size(275, 25);
            this.AccessProcedurePanel.TabIndex = 3;
            // 
            // ActionExceptionPanel
            // 
            this.ActionExceptionPanel.Controls.Add(this.m_actionException);
            this.ActionExceptionPanel.Controls.Add(this.m_actionExceptionTextBox);
            this.ActionExceptionPanel.Location = new System.Drawing.Point(25, 75);
            this.ActionExceptionPanel.Name = "ActionExceptionPanel";
            this.ActionExceptionPanel.Size = new System.Drawing.Size(275, 25);
            this.ActionExceptionPanel.TabIndex = 4;
            // 
            // m_actionException
            // 
            this.m_actionException.AutoSize = true;
            this.m_actionException.Location = new System.Drawing.Point(0, 3);
            this.m_actionException.Name = "m_actionException";
            this.m_actionException.Size = new System.Drawing.Size(86, 12);
            this.m_actionException.TabIndex = 0;
            this.m_actionException.Text = "actionException";
            // 
            // m_actionExceptionTextBox
            // 
            this.m_actionExceptionTextBox.Location = new System.Drawing.Point(145, 0);
            this.m_actionExceptionTextBox.Name = "m_actionExceptionTextBox";
            this.m_actionExceptionTextBox.ReadOnly = true;
            this.m_actionExceptionTextBox.Size = new System.Drawing.Size(130, 19);
            this.m_actionExceptionTextBox.TabIndex = 1;
            // 
            // ActionExceptionPanelInFile
            // 
            this.ActionExceptionPanelInFile.Controls.Add(this.m_actionExceptionInFile);
            this.ActionExceptionPanelInFile.Controls.Add(this.m_actionExceptionTextBoxInFile);
            this.ActionExceptionPanelInFile.Location = new System.Drawing.Point(0, 0);
            this.ActionExceptionPanelInFile.Name = "ActionExceptionPanelInFile";
            this.ActionExceptionPanelInFile.Size = new System.Drawing.Size(10, 10);
            this.ActionExceptionPanelInFile.Visible = false;
            // 
            // m_actionExceptionInFile
            // 
            this.m_actionExceptionInFile.AutoSize = true;
            this.m_actionExceptionInFile.Location = new System.Drawing.Point(0, 0);
            this.m_actionExceptionInFile.Name = "m_actionExceptionInFile";
            this.m_actionExceptionInFile.Size = new System.Drawing.Size(10, 10);
            // 
            // m_actionExceptionTextBoxInFile
            // 
            this.m_actionExceptionTextBoxInFile.Location = new System.Drawing.Point(0, 0);
            this.m_actionExceptionTextBoxInFile.Name = "m_actionExceptionTextBoxInFile";
            this.m_actionExceptionTextBoxInFile.Size = new System.Drawing.Size(10, 10);
            // 
            // DBErrorNoPanel
            // 
            this.DBErrorNoPanel.Controls.Add(this.m_dbErrorNo);
            this.DBErrorNoPanel.Controls.Add(this.m_dbErrorNoTextBox);
            this.DBErrorNoPanel.Location = new System.Drawing.Point(25, 40);
            this.DBErrorNoPanel.Name = "DBErrorNoPanel";
            this.DBErrorNoPanel.Size = new System.Drawing.Size(275, 25);
            this.DBErrorNoPanel.TabIndex = 2;
            // 
            // m_dbErrorNo
            // 
            this.m_dbErrorNo.AutoSize = true;
            this.m_dbErrorNo.Location = new System.Drawing.Point(0, 3);
            this.m_dbErrorNo.Name = "m_dbErrorNo";
            this.m_dbErrorNo.Size = new System.Drawing.Size(86, 12);
            this.m_dbErrorNo.TabIndex = 0;
            this.m_dbErrorNo.Text = "DatabaseErrorNo";
            // 
            // m_dbErrorNoTextBox
            // 
            this.m_dbErrorNoTextBox.Location = new System.Drawing.Point(145, 0);
            this.m_dbErrorNoTextBox.Name = "m_dbErrorNoTextBox";
            this.m_dbErrorNoTextBox.ReadOnly = true;
            this.m_dbErrorNoTextBox.Size = new System.Drawing.Size(130, 19);
            this.m_dbErrorNoTextBox.TabIndex = 1;
            // 
            // m_dbErrorFactorMsg
            // 
            this.m_dbErrorFactorMsg.AutoSize = false;
            this.m_dbErrorFactorMsg.Location = new System.Drawing.Point(25, 295);
            this.m_dbErrorFactorMsg.Name = "m_dbErrorFactorMsg";
            this.m_dbErrorFactorMsg.Size = new System.Drawing.Size(90, 30);
            this.m_dbErrorFactorMsg.TabIndex = 0;
            this.m_dbErrorFactorMsg.Text = "DatabaseError\r\nFactorMessage";
            // 
            // m_dbErrorFactorMsgTextBox
            // 
            this.m_dbErrorFactorMsgTextBox.Location = new System.Drawing.Point(170, 295);
            this.m_dbErrorFactorMsgTextBox.Multiline = true;
            this.m_dbErrorFactorMsgTextBox.Name = "m_dbErrorFactorMsgTextBox";
            this.m_dbErrorFactorMsgTextBox.ReadOnly = true;
            this.m_dbErrorFactorMsgTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_dbErrorFactorMsgTextBox.Size = new System.Drawing.Size(655, 60);
            this.m_dbErrorFactorMsgTextBox.TabIndex = 7;
            // 
            // DBErrorNoPanelInFile
            // 
            this.DBErrorNoPanelInFile.Controls.Add(this.m_dbErrorNoInFile);
            this.DBErrorNoPanelInFile.Controls.Add(this.m_dbErrorNoTextBoxInFile);
            this.DBErrorNoPanelInFile.Location = new System.Drawing.Point(0, 0);
            this.DBErrorNoPanelInFile.Name = "DBErrorNoPanelInFile";
            this.DBErrorNoPanelInFile.Size = new System.Drawing.Size(10, 10);
            this.DBErrorNoPanelInFile.Visible = false;
            // 
            // m_dbErrorNoInFile
            // 
            this.m_dbErrorNoInFile.AutoSize = true;
            this.m_dbErrorNoInFile.Location = new System.Drawing.Point(0, 0);
            this.m_dbErrorNoInFile.Name = "m_dbErrorNoInFile";
            this.m_dbErrorNoInFile.Size = new System.Drawing.Size(10, 10);
            // 
            // m_dbErrorNoTextBoxInFile
            // 
            this.m_dbErrorNoTextBoxInFile.Location = new System.Drawing.Point(0, 0);
            this.m_dbErrorNoTextBoxInFile.Name = "m_dbErrorNoTextBoxInFile";
            this.m_dbErrorNoTextBoxInFile.Size = new System.Drawing.Size(10, 10);
            // 
            // m_dbErrorFactorMsgTextBoxInFile
            // 
            this.m_dbErrorFactorMsgTextBoxInFile.Location = new System.Drawing.Point(10, 10);
            this.m_dbErrorFactorMsgTextBoxInFile.Name = "m_dbErrorFactorMsgTextBoxInFile";
            this.m_dbErrorFactorMsgTextBoxInFile.Size = new System.Drawing.Size(10, 10);
            this.m_dbErrorFactorMsgTextBoxInFile.Visible = false;
            // 
            // DiagnoseDetailActionDBComControl
            // 
            this.Controls.Add(this.m_dbErrorFactorMsgTextBox);
            this.Controls.Add(this.m_dbErrorFactorMsgTextBoxInFile);
            this.Controls.Add(this.m_dbErrorFactorMsg);
            this.Controls.Add(this.DBErrorNoPanel);
            this.Controls.Add(this.DBErrorNoPanelInFile);
            this.Controls.Add(this.ActionExceptionPanel);
            this.Controls.Add(this.ActionExceptionPanelInFile);
            this.Controls.Add(this.AccessProcedurePanel);
            this.Controls.Add(this.AccessFieldPanel);
            this.Controls.Add(this.AccessFieldPanelInFile);
            this.Controls.Add(this.m_actionSQLTextBox);
            this.Controls.Add(this.m_actionSQLTextBoxInFile);
            this.Controls.Add(this.m_actionSQL);
            this.Controls.Add(this.m_detailDBListDataGridView);
            this.Controls.Add(this.m_detailDBListDataGridViewInCreateFile);
            this.Controls.Add(this.m_actionResultTextBox);
            this.Controls.Add(this.m_actionResultTextBoxInFile);
            this.Controls.Add(this.m_actionResult);
            this.Name = "DiagnoseDetailActionDBComControl";
            this.Size = new System.Drawing.Size(850, 360);
            ((System.ComponentModel.ISupportInitialize)(this.m_detailDBListDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_detailDBListDataGridViewInCreateFile)).EndInit();
            this.AccessFieldPanel.ResumeLayout(false);
            this.AccessFieldPanel.PerformLayout();
            this.AccessFieldPanelInFile.ResumeLayout(false);
            this.AccessFieldPanelInFile.PerformLayout();
            this.AccessProcedurePanel.ResumeLayout(false);
            this.AccessProcedurePanel.PerformLayout();
            this.ActionExceptionPanel.ResumeLayout(false);
            this.ActionExceptionPanel.PerformLayout();
            this.ActionExceptionPanelInFile.ResumeLayout(false);
            this.ActionExceptionPanelInFile.PerformLayout();
            this.DBErrorNoPanel.ResumeLayout(false);
            this.DBErrorNoPanel.PerformLayout();
            this.DBErrorNoPanelInFile.ResumeLayout(false);
            this.DBErrorNoPanelInFile.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// アクション結果ラベル
        /// </summary>
        private System.Windows.Forms.Label m_actionResult;

        /// <summary>
        /// アクション結果テキストボックス
        /// </summary>
        private CustomTextBox m_actionResultTextBox;

        /// <summary>
        /// ファイル出力用テキストボックス
        /// </summary>
        private CustomTextBox m_actionResultTextBoxInFile;

        /// <summary>
        /// DB情報詳細一覧テーブル
        /// </summary>
        private CustomDataGridView m_detailDBListDataGridView;

        /// <summary>
        /// ファイル出力用DB情報詳細一覧テーブル
        /// </summary>
        private CustomDataGridView m_detailDBListDataGridViewInCreateFile;

        /// <summary>
        /// アクションSQLラベル
        /// </summary>
        private System.Windows.Forms.Label m_actionSQL;

        /// <summary>
        /// アクセスフィールドパネル
        /// </summary>
        private System.Windows.Forms.Panel AccessFieldPanel;

        /// <summary>
        /// レコード件数3テキストボックス
        /// </summary>
        private CustomTextBox m_recordNum3TextBox;

        /// <summary>
        /// レコード件数2テキストボックス
        /// </summary>
        private CustomTextBox m_recordNum2TextBox;

        /// <summary>
        /// レコード件数1テキストボックス
        /// </summary>
        private CustomTextBox m_recordNum1TextBox;

        /// <summary>
        /// レコード件数2ラベル
        /// </summary>
        private System.Windows.Forms.Label m_recordNum2;

        /// <summary>
        /// レコード件数1ラベル
        /// </summary>
        private System.Windows.Forms.Label m_recordNum1;

        /// <summary>
        /// レコード件数3ラベル
        /// </summary>
        private System.Windows.Forms.Label m_recordNum3;

        /// <summary>
        /// ファイル出力用アクセスフィールドパネル
        /// </summary>
        private System.Windows.Forms.Panel AccessFieldPanelInFile;

        /// <summary>
        /// ファイル出力用レコード件数3テキストボックス
        /// </summary>
        private CustomTextBox m_recordNum3TextBoxInFile;

        /// <summary>
        /// ファイル出力用レコード件数2テキストボックス
        /// </summary>
        private CustomTextBox m_recordNum2TextBoxInFile;

        /// <summary>
        /// ファイル出力用レコード件数1テキストボックス
        /// </summary>
        private CustomTextBox m_recordNum1TextBoxInFile;

        /// <summary>
        /// ファイル出力用レコード件数2ラベル
        /// </summary>
        private System.Windows.Forms.Label m_recordNum2InFile;

        /// <summary>
        /// ファイル出力用レコード件数1ラベル
        /// </summary>
        private System.Windows.Forms.Label m_recordNum1InFile;

        /// <summary>
        /// ファイル出力用レコード件数3ラベル
        /// </summary>
        private System.Windows.Forms.Label m_recordNum3InFile;

        /// <summary>
        /// 返戻値番号テキストボックス
        /// </summary>
        private CustomTextBox m_backNumTextBox;

        /// <summary>
        /// 返戻値番号ラベル
        /// </summary>
        private System.Windows.Forms.Label m_backNum;

        /// <summary>
        /// SQLテキストボックス
        /// </summary>
        private System.Windows.Forms.TextBox m_actionSQLTextBox;

        /// <summary>
        /// ファイル出力用SQLテキストボックス
        /// </summary>
        private System.Windows.Forms.TextBox m_actionSQLTextBoxInFile;

        /// <summary>
        /// アクセスプロシージャパネル
        /// </summary>
        private System.Windows.Forms.Panel AccessProcedurePanel;

        /// <summary>
        /// アクション付帯情報パネル
        /// </summary>
        private System.Windows.Forms.Panel ActionExceptionPanel;

        /// <summary>
        /// ファイル出力用アクション付帯情報パネル
        /// </summary>
        private System.Windows.Forms.Panel ActionExceptionPanelInFile;

        /// <summary>
        /// アクション付帯情報ラベル
        /// </summary>
        private System.Windows.Forms.Label m_actionException;

        /// <summary>
        /// ファイル出力用アクション付帯情報ラベル
        /// </summary>
        private System.Windows.Forms.Label m_actionExceptionInFile;

        /// <summary>
        /// アクション付帯情報テキストボックス
        /// </summary>
        private CustomTextBox m_actionExceptionTextBox;

        /// <summary>
        /// ファイル出力用アクション付帯情報テキストボックス
        /// </summary>
        private CustomTextBox m_actionExceptionTextBoxInFile;

        /// <summary>
        /// 順序カラム
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnOrder;

        /// <summary>
        /// DBアクセス項目名カラム
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseDBComAccessField;

        /// <summary>
        /// DBアクセス項目データ型カラム
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnDiagnoseDBComAccessDataType;

        /// <summary>
        /// DBアクセス項目矢印表示カラム
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnDiagnoseDBComArrow;

        /// <summary>
        /// 割付値カラム
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseDBComAssignValue;

        /// <summary>
        /// DBアクセス項目メス割付データカラム
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseDBComMESData;

        /// <summary>
        /// DBアクセス項目メス割付データ型カラム
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnDBComMESDataType;

        /// <summary>
        /// ファイル出力用順序カラム
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnOrderInFile;

        /// <summary>
        /// ファイル出力用DBアクセス項目名カラム
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseDBComAccessFieldInFile;

        /// <summary>
        /// ファイル出力用DBアクセス項目データ型カラム
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnDiagnoseDBComAccessDataTypeInFile;

        /// <summary>
        /// ファイル出力用DBアクセス項目矢印表示カラム
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnDiagnoseDBComArrowInFile;

        /// <summary>
        /// ファイル出力用割付値カラム
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseDBComAssignValueInFile;

        /// <summary>
        /// ファイル出力用DBアクセス項目メス割付データカラム
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseDBComMESDataInFile;

        /// <summary>
        /// ファイル出力用DBアクセス項目メス割付データ型カラム
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnDBComMESDataTypeInFile;

        /// <summary>
        /// データベースエラー番号パネル
        /// </summary>
        private System.Windows.Forms.Panel DBErrorNoPanel;

        /// <summary>
        /// ファイル出力用データベースエラー番号パネル
        /// </summary>
        private System.Windows.Forms.Panel DBErrorNoPanelInFile;

        /// <summary>
        /// データベースエラー番号ラベル
        /// </summary>
        private System.Windows.Forms.Label m_dbErrorNo;

        /// <summary>
        /// ファイル出力用データベースエラー番号ラベル
        /// </summary>
        private System.Windows.Forms.Label m_dbErrorNoInFile;

        /// <summary>
        /// データベースエラー番号テキストボックス
        /// </summary>
        private CustomTextBox m_dbErrorNoTextBox;

        /// <summary>
        /// ファイル出力用データベースエラー番号テキストボックス
        /// </summary>
        private CustomTextBox m_dbErrorNoTextBoxInFile;

        /// <summary>
        /// データベースエラー要因ラベル
        /// </summary>
        private System.Windows.Forms.Label m_dbErrorFactorMsg;

        /// <summary>
        /// データベースエラー要因テキストボックス
        /// </summary>
        private System.Windows.Forms.TextBox m_dbErrorFactorMsgTextBox;

        /// <summary>
        /// ファイル出力用データベースエラー要因テキストボックス
        /// </summary>
        private System.Windows.Forms.TextBox m_dbErrorFactorMsgTextBoxInFile;

        #endregion

        #region プロパティ

        /// <summary>
        /// 詳細データセット
        /// </summary>
        public DataSet DetailDataSet
        {
            // Must be set before EnterPage or GetCreateFileValueData. Both read
            // Tables["ACTION_DETAIL"] from it directly, so a null DataSet ends in a
            // NullReferenceException.
            get { return m_dataSet; }
            set { m_dataSet = value; }
        }

        /// <summary>
        /// 通信種別
        /// </summary>
        public ushort CommunicationType { get; set; }

        /// <summary>
        /// アクションID
        /// </summary>
        public ushort ActionID { get; set; }

        #endregion

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DiagnoseDetailActionDBComControl()
        {
            // InitializeComponent has to run first, because Initialize and InitializeInCreateFile
            // set properties on the column objects it creates. Before it runs, those fields are
            // still null.
            InitializeComponent();

            // The visible grid and the hidden file-output grid each get their own backing table
            // and view, so filling one for export never disturbs what is on screen.
            Initialize();
            InitializeInCreateFile();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// コントロールの初期化
        /// </summary>
        private void Initialize()
        {
            // 見出し文字を変更できないので見出し最上部の文字カットが発生しないよう設定
            m_detailDBListDataGridView.ColumnHeadersDefaultCellStyle.WrapMode =
                DataGridViewTriState.False;
            // Row headers carry the right-aligned ODR text that DataToView writes only on the
            // first row of each order, centered here.
            m_detailDBListDataGridView.RowHeadersDefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;

            // DataGridViewのDataPropertyName設定
            m_columnOrder.DataPropertyName =
                "ODR";
            // Each DataPropertyName must equal a column name added to m_tableDetailDBList below,
            // because CellValueNeededDetailDBListDataGridView indexes the DataRow by that name. A
            // mismatch throws ArgumentException as soon as the cell is drawn.
            m_columnDiagnoseDBComAccessField.DataPropertyName =
                "FLD_NM";
            m_columnDiagnoseDBComAccessDataType.DataPropertyName =
                "FIELD_DATA_TYPE";
            m_columnDiagnoseDBComArrow.DataPropertyName =
                "ALLOCATE_DIRECTION";
            m_columnDiagnoseDBComAssignValue.DataPropertyName =
                "VALUE";
            m_columnDiagnoseDBComMESData.DataPropertyName =
                "ALLOCATE_DATA_NAME";
            m_columnDBComMESDataType.DataPropertyName =
                "ALLOCATE_DATA_TYPE";

            // DBアクセフィールド情報テーブル設定
            m_tableDetailDBList = new DataTable();
            // ODR and the three code columns are typed ushort and the rest string. Values passed
            // to Rows.Add in DataToView are stored under these types, and one that cannot be
            // converted throws when the row is added.
            m_tableDetailDBList.Columns.Add("ODR", typeof(ushort));
            m_tableDetailDBList.Columns.Add("FLD_NM", typeof(string));
            m_tableDetailDBList.Columns.Add("FIELD_DATA_TYPE", typeof(ushort));
            m_tableDetailDBList.Columns.Add(
                "ALLOCATE_DIRECTION", typeof(ushort));
            m_tableDetailDBList.Columns.Add("VALUE", typeof(string));
            m_tableDetailDBList.Columns.Add(
                "ALLOCATE_DATA_NAME", typeof(string));
            m_tableDetailDBList.Columns.Add(
                "ALLOCATE_DATA_TYPE", typeof(ushort));

            // The view has no sort or filter, so view index i is table row i. DataToView keeps
            // that equal to grid row i.
            m_viewDetailDBList = new DataView(m_tableDetailDBList);
        }

        /// <summary>
        /// DataGridView値セット時の処理
        /// </summary>
        /// <param name="sender">呼出しオブジェクト</param>
        /// <param name="e">DataGridViewセル値イベント引数</param>
        private void CellValueNeededDetailDBListDataGridView(object sender,
            DataGridViewCellValueEventArgs e)
        {
            // In virtual mode the grid holds no values of its own. Each cell asks here, and its
            // row index maps straight into m_viewDetailDBList. For example, cell (column 4, row 2)
            // returns the VALUE field of the third row DataToView added. RowCount must never
            // exceed the view's row count, or the indexer throws.
            var rowView = m_viewDetailDBList[e.RowIndex];
            DataRow row = rowView.Row;

            e.Value = row[m_detailDBListDataGridView.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>
        /// 画面表示時処理
        /// </summary>
        /// <param name="pageData">ページ情報</param>
        /// <remarks>画面を表示する時に呼ばれます。
        /// 表示する必要なデータのセットなどを行います。</remarks>
        public override void EnterPage(PageData pageData)
        {
            // The three combo columns have their DataSource cleared and then set again through
            // DiagnoseCommon on every entry. This happens before resource text is applied and
            // before DataToView fills the grid, so combo cells are formatted against the lists set
            // here.
            m_columnDiagnoseDBComAccessDataType.DataSource = null;
            m_columnDBComMESDataType.DataSource = null;
            m_columnDiagnoseDBComArrow.DataSource = null;
            DiagnoseCommon.SetComboDBDataType(m_columnDiagnoseDBComAccessDataType);
            DiagnoseCommon.SetComboDataType(m_columnDBComMESDataType);
            DiagnoseCommon.SetComboDBDataDirection(m_columnDiagnoseDBComArrow);

            // 表示文言設定
            System.Resources.ResourceManager resources = Resources.ResourceManager;

            ResourceHelper.LoadResource(resources, this, m_columnDiagnoseDBComAccessDataType);
            ResourceHelper.LoadResource(resources, this, m_columnDBComMESDataType);
            ResourceHelper.LoadResource(resources, this, m_columnDiagnoseDBComArrow);

            // DBCom shows only the procedure panel with the return value, and relabels the field
            // column and SQL caption for parameters and procedures. Any other type shows the
            // exception and record-count panels with field and SQL wording instead.
            switch (CommunicationType)
            {
                case (ushort)DiagnoseCommon.CommunicationTypeCode.DBCom:
                    AccessProcedurePanel.Visible = true;
                    ActionExceptionPanel.Visible = false;
                    AccessFieldPanel.Visible = false;
                    m_columnDiagnoseDBComAccessField.HeaderText =
                        Properties.Resources.DiagnoseDetailActionDBComControl_HeaderText_AccessParameter;
                    m_actionSQL.Text =
                        Properties.Resources.DiagnoseDetailActionDBComControl_m_actionProcedure_Text;

                    // 文字列型と実数型のデータ型名を差し替えます
                    DataTable tableForDBDataType =
                        (DataTable)m_columnDiagnoseDBComAccessDataType.DataSource;
                    // The cast and the Rows[3] and Rows[2] indexes assume the combo's DataSource
                    // is a DataTable of at least four rows with DISPLAY and RESOURCE columns. Row
                    // 3 gets the string-type name and row 2 the real-type name, each both as
                    // display text and as resource key.
                    tableForDBDataType.Rows[3].SetField(
                        "DISPLAY",
                        Resources.CommonDefine_DBDataType_String_SP);
                    tableForDBDataType.Rows[3].SetField(
                        "RESOURCE",
                        "CommonDefine_DBDataType_String_SP");
                    tableForDBDataType.Rows[2].SetField(
                        "DISPLAY",
                        Resources.CommonDefine_DBDataType_Real_SP);
                    tableForDBDataType.Rows[2].SetField(
                        "RESOURCE",
                        "CommonDefine_DBDataType_Real_SP");
                    break;
                default:

                    // Writes the plain names into the same two rows, as the counterpart of the
                    // DBCom case. The row edited therefore depends only on the current
                    // CommunicationType.
                    ActionExceptionPanel.Visible = true;
                    AccessFieldPanel.Visible = true;
                    AccessProcedurePanel.Visible = false;
                    m_columnDiagnoseDBComAccessField.HeaderText =
                        Properties.Resources.DiagnoseDetailActionDBComControl_HeaderText_AccessField;
                    m_actionSQL.Text =
                        Properties.Resources.DiagnoseDetailActionDBComControl_m_actionSQL_Text;
                    // 文字列型と実数型のデータ型名を差し替えます
                    DataTable tableForDBMESDataType =
                        (DataTable)m_columnDiagnoseDBComAccessDataType.DataSource;
                    tableForDBMESDataType.Rows[3].SetField(
                        "DISPLAY",
                        Resources.CommonDefine_DBDataType_String);
                    tableForDBMESDataType.Rows[3].SetField(
                        "RESOURCE",
                        "CommonDefine_DBDataType_String");
                    tableForDBMESDataType.Rows[2].SetField(
                        "DISPLAY",
                        Resources.CommonDefine_DBDataType_Real);
                    tableForDBMESDataType.Rows[2].SetField(
                        "RESOURCE",
                        "CommonDefine_DBDataType_Real");
                    break;
            }

            // Runs last so that the grid and text boxes fill against the panels, captions and
            // combo lists settled above.
            DataToView();
        }

        /// <summary>
        /// 画面表示時データセット処理
        /// </summary>
        private void DataToView()
        {
            // DataTableCollection returns null for a missing name, so a DataSet without
            // ACTION_DETAIL fails in the foreach. ACT_ID must be stored as ushort; any other type,
            // or DBNull, makes the unboxing cast throw InvalidCastException.
            DataTable table = m_dataSet.Tables["ACTION_DETAIL"];

            foreach (DataRow row in table.Rows)
            {
                var actionID = (ushort)row["ACT_ID"];

                // アクションID
                if (ActionID == actionID)
                {
                    // Only the first row whose ACT_ID matches is used. If none matches, the text
                    // boxes keep the values from the previous entry.
                    SetActionDetail(row);
                    break;
                }
            }

            // Reads m_backNumTextBox.Text as SetActionDetail just left it, so it must come after
            // the lookup loop.
            ChangeEnableTextBox();

            table = m_dataSet.Tables["DB_ACTION_DETAIL"];

            // Without a DB_ACTION_DETAIL table the grid is only repainted. Its rows and
            // m_tableDetailDBList stay exactly as the last fill left them.
            if (table == null)
            {
                m_detailDBListDataGridView.Invalidate();
                return;
            }

            // 初期化
            m_detailDBListDataGridView.RowCount = 0;
            // The grid is emptied first, so no remaining row can request a value from the view
            // while its table is cleared.
            m_tableDetailDBList.Rows.Clear();

            // The filter keeps this action's rows; for example, ActionID 5 gives ACT_ID='5'. The
            // sort is ODR ascending, then ALLOCATE_DIRECTION descending, because desc binds only
            // to the second key. Rows sharing an ODR therefore stay together.
            DataRow[] rows = table.Select(
                $"{"ACT_ID"}='{ActionID}'", $"{"ODR"},{"ALLOCATE_DIRECTION"} desc");
            var index = 0;
            // Holds the previous row's ODR, so a header label is written only when ODR changes.
            // Because it starts at 0, a first row whose ODR is 0 gets no label.
            ushort oldOrder = 0;

            foreach (DataRow row in rows)
            {
                var category = (ushort)row["ALLOC_CLS_CD"];
                var tagName = (string)row["ALLOCATE_TAG_NAME"];
                var name = (string)row["ALLOCATE_DATA_NAME"];
                var dataType = (ushort)row["ALLOCATE_DATA_TYPE"];
                // Builds the display name from the allocation category. A category MakeText does
                // not handle gives an empty name.
                string dataName = MakeText(category, tagName, name, dataType);
                var order = (ushort)row["ODR"];
                // The table row is added before the grid row below. That way, any CellValueNeeded
                // raised for the new grid row finds its data at the same index.
                m_tableDetailDBList.Rows.Add(
                    new object[]
                    {
                        order,
                        row["FLD_NM"],
                        row["FIELD_DATA_TYPE"],
                        row["ALLOCATE_DIRECTION"],
                        row["VALUE"],
                        dataName,
                        DiagnoseCommon.GetDisplayDataType(category, dataType)
                    });
                m_detailDBListDataGridView.Rows.Add();

                // Example: ODR values 1, 1, 2 give headers "   1", blank and "   2". The {order,4}
                // format right-aligns the number in four characters.
                if (oldOrder != order)
                {
                    m_detailDBListDataGridView.Rows[index].HeaderCell.Value =
                        $"{order,4}";
                }

                // Column index 4 is the VALUE (assign value) column. Rows whose category is Const
                // are shaded ControlDark, including when selected. Every other row gets
                // Color.Empty, which falls back to the grid's inherited colors.
                if (Data.DataCategory.Const == category)
                {
                    m_detailDBListDataGridView[4, index].Style.BackColor =
                        System.Drawing.SystemColors.ControlDark;
                    m_detailDBListDataGridView[4, index].Style.SelectionBackColor =
                        System.Drawing.SystemColors.ControlDark;
                }
                else
                {
                    m_detailDBListDataGridView[4, index].Style.BackColor =
                        System.Drawing.Color.Empty;
                    m_detailDBListDataGridView[4, index].Style.SelectionBackColor =
                        System.Drawing.Color.Empty;
                }

                ++index;
                oldOrder = order;
            }

            // Each source row already added one grid row, so this count matches the table before
            // the grid is repainted.
            m_detailDBListDataGridView.RowCount = m_tableDetailDBList.Rows.Count;
            m_detailDBListDataGridView.Invalidate();
        }

        /// <summary>
        /// アクション情報設定処理
        /// </summary>
        /// <param name="blRow">ACTION_DETAIL行</param>
        private void SetActionDetail(DataRow blRow)
        {
            // アクション結果セット
            m_actionResultTextBox.Text = DiagnoseCommon.SetActionResult(blRow);
            // データベースエラー番号セット
            m_dbErrorNoTextBox.Text = blRow.Field<string>(
                "DB_ERR_NO");
            // アクション付帯情報セット
            m_actionExceptionTextBox.Text = DiagnoseCommon.SetActionException(blRow);
            // SQL文セット
            m_actionSQLTextBox.Text = blRow.Field<string>("SQLCODE");
            // DB情報セット
            m_dbErrorFactorMsgTextBox.Text = blRow.Field<string>(
                "DB_ERR_MSG");

            // Hit shows the hit and selected counts. ReqHit shows the request, hit and selected
            // counts. Set, Update, Clr and JournalShared show a single count, and unused pairs are
            // hidden. DBCom fills only the return value. A type matched by no case leaves the
            // record-count labels and boxes unchanged.
            switch (CommunicationType)
            {
                case (ushort)DiagnoseCommon.CommunicationTypeCode.Hit:
                    m_recordNum1.Visible = true;
                    m_recordNum1.Text =
                        Resources.DiagnoseDetailActionDBComControl_RecordNumHit_Text;
                    m_recordNum1TextBox.Visible = true;
                    // TARGET_RCD_NUM serves as the hit count here, the insert, update or delete
                    // count for the single-count types, and the second count under ReqHit.
                    m_recordNum1TextBox.Text = SetTargetRcdNum(blRow);
                    m_recordNum2.Visible = true;
                    m_recordNum2.Text =
                        Resources.DiagnoseDetailActionDBComControl_RecordNumSelect_Text;
                    m_recordNum2TextBox.Visible = true;
                    m_recordNum2TextBox.Text = blRow.Field<string>(
                        "GET_RCD_NUM");
                    m_recordNum3.Visible = false;
                    m_recordNum3TextBox.Visible = false;
                    break;

                case (ushort)DiagnoseCommon.CommunicationTypeCode.Set:
                    m_recordNum1.Visible = true;
                    m_recordNum1.Text =
                        Resources.DiagnoseDetailActionDBComControl_RecordNumInsert_Text;
                    m_recordNum1TextBox.Visible = true;
                    m_recordNum1TextBox.Text = SetTargetRcdNum(blRow);
                    m_recordNum2.Visible = false;
                    m_recordNum2TextBox.Visible = false;
                    m_recordNum3.Visible = false;
                    m_recordNum3TextBox.Visible = false;
                    break;

                case (ushort)DiagnoseCommon.CommunicationTypeCode.Update:
                    m_recordNum1.Visible = true;
                    // 更新はUIレコード件数1に更新
                    m_recordNum1.Text = DiagnoseCommon.SetDetailRecordNumText(blRow);
                    m_recordNum1TextBox.Visible = true;
                    m_recordNum1TextBox.Text = SetTargetRcdNum(blRow);
                    m_recordNum2.Visible = false;
                    m_recordNum2TextBox.Visible = false;
                    m_recordNum3.Visible = false;
                    m_recordNum3TextBox.Visible = false;
                    break;

                case (ushort)DiagnoseCommon.CommunicationTypeCode.Clr:
                    m_recordNum1.Visible = true;
                    m_recordNum1.Text =
                        Resources.DiagnoseDetailActionDBComControl_RecordNumDelete_Text;
                    m_recordNum1TextBox.Visible = true;
                    m_recordNum1TextBox.Text = SetTargetRcdNum(blRow);
                    m_recordNum2.Visible = false;
                    m_recordNum2TextBox.Visible = false;
                    m_recordNum3.Visible = false;
                    m_recordNum3TextBox.Visible = false;
                    break;

                case (ushort)DiagnoseCommon.CommunicationTypeCode.ReqHit:
                    m_recordNum1.Visible = true;
                    m_recordNum1.Text =
                        Resources.DiagnoseDetailActionDBComControl_RecordNumRequest_Text;
                    m_recordNum1TextBox.Visible = true;
                    m_recordNum1TextBox.Text = blRow.Field<string>(
                        "REQUEST_RCD_NUM");
                    m_recordNum2.Visible = true;
                    m_recordNum2.Text =
                        Resources.DiagnoseDetailActionDBComControl_RecordNumHit_Text;
                    m_recordNum2TextBox.Visible = true;
                    m_recordNum2TextBox.Text = SetTargetRcdNum(blRow);
                    m_recordNum3.Visible = true;
                    m_recordNum3.Text =
                        Resources.DiagnoseDetailActionDBComControl_RecordNumSelect_Text;
                    m_recordNum3TextBox.Visible = true;
                    m_recordNum3TextBox.Text = blRow.Field<string>(
                        "GET_RCD_NUM");
                    break;

                case (ushort)DiagnoseCommon.CommunicationTypeCode.DBCom:
                    // The return value is shown with an empty value replaced by the hyphen
                    // resource; ChangeEnableTextBox then decides whether the box is enabled.
                    m_backNumTextBox.Text = SetReturnNum(blRow);
                    break;

                case (ushort)DiagnoseCommon.CommunicationTypeCode.JournalShared:
                    m_recordNum1.Visible = true;
                    m_recordNum1.Text =
                        Resources.DiagnoseDetailActionDBComControl_RecordNumInsert_Text;
                    m_recordNum1TextBox.Visible = true;
                    m_recordNum1TextBox.Text = SetTargetRcdNum(blRow);
                    m_recordNum2.Visible = false;
                    m_recordNum2TextBox.Visible = false;
                    m_recordNum3.Visible = false;
                    m_recordNum3TextBox.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// 返戻値を変換する処理
        /// </summary>
        /// <param name="blRow">行データ</param>
        /// <returns>変換した返戻値</returns>
        private string SetReturnNum(DataRow blRow)
        {
            // Field<string> yields null for DBNull. Only an empty string is replaced by the hyphen
            // resource, and a null value is returned unchanged.
            var returnNum = blRow.Field<string>("RETURN");

            if (string.Empty == returnNum)
            {
                returnNum = Resources.DiagnoseDetailActionDBComControl_ColumnReturn_Hyphen;
            }

            return returnNum;
        }

        /// <summary>
        /// 各項目の有効状態を変更する処理
        /// </summary>
        private void ChangeEnableTextBox()
        {
            // Only DBCom gets its return-value box enabled or disabled here; every other type goes
            // through ChangeEnableRequestTextBox.
            switch (CommunicationType)
            {
                case (ushort)DiagnoseCommon.CommunicationTypeCode.DBCom:
                    ChangeEnableBackNumTextBox();
                    break;
                default:
                    ChangeEnableRequestTextBox();
                    break;
            }
        }

        /// <summary>
        /// 表示文言作成処理
        /// </summary>
        /// <param name="category">データ種別</param>
        /// <param name="tagName">タグ名称</param>
        /// <param name="name">名称</param>
        /// <param name="dataType">データ型</param>
        /// <returns>作成した表示文言</returns>
        private static string MakeText(ushort category, string tagName, string name,
            ushort dataType)
        {
            // Stays empty when no branch matches the category. The arguments each builder uses
            // differ: Tag takes tagName and name, Const takes dataType and name, macros take the
            // category and name, and variables take only the name.
            var text = string.Empty;

            if (Data.DataCategory.Tag == category)
            {
                text = Data.Data.MakeTextDeviceTag(tagName, name);
            }
            else if (Data.DataCategory.Local == category)
            {
                text = Data.Data.MakeTextVariableLocal(name);
            }
            else if (Data.DataCategory.Global == category)
            {
                text = Data.Data.MakeTextVariableGlobal(name);
            }
            else if (Data.DataCategory.System == category)
            {
                text = Data.Data.MakeTextVariableSystem(name);
            }
            else if (Data.DataCategory.Const == category)
            {
                text = Data.Data.MakeTextConst(dataType, name);
            }
            else if (DataCategory.IsMacro(category))
            {
                text = Data.Data.MakeTextMacro(category, name);
            }

            return text;
        }

        /// <summary>
        /// TARGET_RCD_NUMのセット
        /// </summary>
        /// <param name="blRow">DataRow</param>
        /// <returns>ファイル出力のレコード件数に使用する文字列</returns>
        private string SetTargetRcdNum(DataRow blRow)
        {
            // Field<string> returns null for DBNull. A TextBox given null shows empty text.
            string recordNum = blRow.Field<string>("TARGET_RCD_NUM");

            return recordNum;
        }

        /// <summary>
        /// 項目の有効状態を変更する処理
        /// </summary>
        private void ChangeEnableRequestTextBox()
        {
        }

        /// <summary>
        /// 項目の有効状態を変更する処理
        /// </summary>
        private void ChangeEnableBackNumTextBox()
        {
            // A return value equal to the hyphen resource disables the box; any other text enables
            // it again. The result therefore always reflects the latest entry.
            if (Resources.DiagnoseDetailActionDBComControl_Text_Hyphen ==
                m_backNumTextBox.Text)
            {
                m_backNumTextBox.Enabled = false;
            }
            else
            {
                m_backNumTextBox.Enabled = true;
            }
        }

        #endregion

        #region ファイル出力



        /// <summary>
        /// 画面情報（タイトル部）作成処理
        /// </summary>
        public override DataSet GetCreateFileTitleData()
        {
            // Builds two one-row tables of column titles that use the same schemas as the value
            // tables. Titles and values therefore line up by column name. ACT_ID is left unset, as
            // DBNull, in the title row.
            var ds = new DataSet();

            // 固定項目タイトル投入
            DataTable table = GetCreateFileFixData();
            table.TableName = "DETAILED_DB_FIX_TITLE";
            DataRow blRow = table.NewRow();
            blRow["RESULT"] = DiagnoseCommon.SetCreateFileTitle(
                Properties.Resources.DiagnoseDetailActionDBComControl_m_actionResult_Text);
            blRow["EXCEPTION"] = DiagnoseCommon.SetCreateFileTitle(
                Properties.Resources.DiagnoseDetailActionDBComControl_m_actionException_Text);
            blRow["REQUEST_RCD_NUM"] = DiagnoseCommon.SetCreateFileTitle(
                Properties.Resources.DiagnoseDetailActionDBComControl_RecordNumRequest_Text);
            blRow["UI_APPLICABLE_RCD_NUM"] = DiagnoseCommon.SetCreateFileTitle(
                Properties.Resources.DiagnoseDetailActionDBComControl_RecordNumHit_Text);
            blRow["UI_SELECTED_RCD_NUM"] = DiagnoseCommon.SetCreateFileTitle(
                Properties.Resources.DiagnoseDetailActionDBComControl_RecordNumSelect_Text);
            blRow["UI_INSERTED_RCD_NUM"] = DiagnoseCommon.SetCreateFileTitle(
                Properties.Resources.DiagnoseDetailActionDBComControl_RecordNumInsert_Text);
            blRow["UI_UPDATED_RCD_NUM"] = DiagnoseCommon.SetCreateFileTitle(
                Properties.Resources.DiagnoseDetailActionDBComControl_RecordNumUpdate_Text);
            blRow["UI_DELETED_RCD_NUM"] = DiagnoseCommon.SetCreateFileTitle(
                Properties.Resources.DiagnoseDetailActionDBComControl_RecordNumDelete_Text);
            // SQLCODE holds the SQL text, or the procedure when EnterPage captions it that way for
            // DBCom, so its title joins both captions with "/".
            blRow["SQLCODE"] = DiagnoseCommon.SetCreateFileTitle(
                Properties.Resources.ActionDBComControl_m_actionSQL_Text + "/" +
                Properties.Resources.ActionDBComControl_m_actionProcedure_Text);
            blRow["DB_ERR_NO"] = DiagnoseCommon.SetCreateFileTitle(
                Properties.Resources.DiagnoseDetailActionDBComControl_m_dbErrorNo_Text);
            blRow["DB_ERR_MSG"] = DiagnoseCommon.SetCreateFileTitle(
                Properties.Resources.DiagnoseDetailActionDBComControl_m_dbErrorFactorMsg_Text);
            table.Rows.Add(blRow);

            // 可変項目タイトル投入
            DataTable tableRep = GetCreateFileRepData();
            tableRep.TableName = "DETAILED_DB_REP_TITLE";
            DataRow blRowRep = tableRep.NewRow();
            blRowRep["ODR"] = DiagnoseCommon.SetCreateFileTitle(
                Properties.Resources.DiagnoseDetailActionDBComControl_m_detailDBListDataGridView_TopLeft);
            // FLD_NM is captioned as an access field or an access parameter depending on type, so
            // the title carries both names separated by "/".
            blRowRep["FLD_NM"] = DiagnoseCommon.SetCreateFileTitle(
                Properties.Resources.DiagnoseDetailActionDBComControl_HeaderText_AccessField +
                "/" +
                Properties.Resources.DiagnoseDetailActionDBComControl_HeaderText_AccessParameter);
            blRowRep["FIELD_DATA_TYPE"] = DiagnoseCommon.SetCreateFileTitle(
                Properties.Resources.DiagnoseDetailActionDBComControl_m_columnDiagnoseDBComAccessDataType_HeaderText);
            blRowRep["ALLOCATE_DIRECTION"] = DiagnoseCommon.SetCreateFileTitle(
                Properties.Resources.DiagnoseDetailActionDBComControl_m_columnDiagnoseDBComArrow_HeaderText);
            blRowRep["VALUE"] = DiagnoseCommon.SetCreateFileTitle(
                Properties.Resources.DiagnoseDetailActionDBComControl_m_columnDiagnoseDBComAssignValue_HeaderText);
            blRowRep["ALLOCATE_DATA_NAME"] = DiagnoseCommon.SetCreateFileTitle(
                Properties.Resources.DiagnoseDetailActionDBComControl_m_columnDiagnoseDBComMESData_HeaderText);
            blRowRep["ALLOCATE_DATA_TYPE"] = DiagnoseCommon.SetCreateFileTitle(
                Properties.Resources.DiagnoseDetailActionDBComControl_m_columnDBComMESDataType_HeaderText);
            tableRep.Rows.Add(blRowRep);

            ds.Tables.Add(table);
            ds.Tables.Add(tableRep);

            return ds;
        }

        /// <summary>
        /// 画面情報（値部）作成処理
        /// </summary>
        /// <param name="actionResult">アクション結果</param>
        /// <returns>DataSet</returns>
        public override DataSet GetCreateFileValueData(out string actionResult)
        {
            // The hidden file-output combo columns get their lists and resource text the same way
            // EnterPage prepares the visible ones. FormattedValue read below then reflects these
            // lists.
            m_columnDiagnoseDBComAccessDataTypeInFile.DataSource = null;
            m_columnDBComMESDataTypeInFile.DataSource = null;
            m_columnDiagnoseDBComArrowInFile.DataSource = null;
            DiagnoseCommon.SetComboDBDataType(m_columnDiagnoseDBComAccessDataTypeInFile);
            DiagnoseCommon.SetComboDataType(m_columnDBComMESDataTypeInFile);
            DiagnoseCommon.SetComboDBDataDirection(m_columnDiagnoseDBComArrowInFile);

            // 表示文言設定
            System.Resources.ResourceManager resources = Resources.ResourceManager;

            ResourceHelper.LoadResource(resources, this, m_columnDiagnoseDBComAccessDataTypeInFile);
            ResourceHelper.LoadResource(resources, this, m_columnDBComMESDataTypeInFile);
            ResourceHelper.LoadResource(resources, this, m_columnDiagnoseDBComArrowInFile);

            // Fills the hidden controls and m_tableInCreateFile from DetailDataSet. Everything
            // written below comes from them, not from the visible controls, so the result does not
            // depend on whether EnterPage ran.
            DataToCreateFile();

            actionResult = string.Empty;

            var ds = new DataSet();

            // 固定項目値投入
            DataTable table = GetCreateFileFixData();
            table.TableName = "DETAILED_DB_FIX_VALUE";
            DataRow blRow = table.NewRow();
            blRow["ACT_ID"] = ActionID.ToString();
            blRow["RESULT"] = m_actionResultTextBoxInFile.Text;
            blRow["EXCEPTION"] = m_actionExceptionTextBoxInFile.Text;
            blRow["SQLCODE"] = m_actionSQLTextBoxInFile.Text;
            blRow["DB_ERR_NO"] = m_dbErrorNoTextBoxInFile.Text;
            // Line breaks are flattened so the message fits one field. "\r\n" is replaced first,
            // so "a\r\nb" becomes "a b" with one space, not two.
            blRow["DB_ERR_MSG"] = m_dbErrorFactorMsgTextBoxInFile.Text.
                Replace("\r\n", " ").Replace("\n", " ").Replace("\r", " ");
            // Fills the six record-count columns, choosing which ones by CommunicationType.
            SetCreateFileRecordNum(blRow);
            table.Rows.Add(blRow);

            // 繰り返し項目値投入
            DataTable tableRep = GetCreateFileRepData();
            tableRep.TableName = "DETAILED_DB_REP_VALUE";
            // One output row per hidden grid row, each tagged with this ActionID as text.
            for (ushort i = 0; i < m_detailDBListDataGridViewInCreateFile.RowCount; i++)
            {
                DataRow blRowRep = tableRep.NewRow();
                blRowRep["ACT_ID"] = ActionID.ToString();

                for (ushort j = 0; j < m_detailDBListDataGridViewInCreateFile.ColumnCount;
                     j++)
                {
                    // Skips any grid column whose DataPropertyName is not a column of tableRep.
                    // All seven names set in InitializeInCreateFile exist there, and ACT_ID is
                    // filled above.
                    if (false == tableRep.Columns.Contains(
                            m_detailDBListDataGridViewInCreateFile.Columns[j].DataPropertyName))
                    {
                        continue;
                    }

                    // Reading the cell raises CellValueNeededDetailDBListDataGridViewInCreateFile,
                    // which supplies the stored value. FormattedValue then turns it into the
                    // cell's display text, so combo columns are formatted through the lists
                    // prepared above.
                    DataGridViewCell cell = m_detailDBListDataGridViewInCreateFile[j, i];
                    blRowRep[
                        m_detailDBListDataGridView.Columns[j].DataPropertyName] =
                        cell.FormattedValue.ToString();
                }

                tableRep.Rows.Add(blRowRep);
            }

            ds.Tables.Add(table);
            ds.Tables.Add(tableRep);
            actionResult = m_actionResultTextBoxInFile.Text;

            // 作成用テーブルをクリア
            m_detailDBListDataGridViewInCreateFile.RowCount = 0;
            m_tableInCreateFile.Rows.Clear();

            return ds;
        }

        /// <summary>
        /// ファイル項目【レコード件数】セット処理
        /// </summary>
        /// <param name="row">行データ</param>
        private void SetCreateFileRecordNum(DataRow row)
        {
            // Every count column starts as the hyphen resource. DBCom and any type matched by no
            // case keep all six as hyphens.
            row["REQUEST_RCD_NUM"] =
                Properties.Resources.DiagnoseDetailActionDBComControl_ColumnReturn_Hyphen;
            row["UI_APPLICABLE_RCD_NUM"] =
                Properties.Resources.DiagnoseDetailActionDBComControl_ColumnReturn_Hyphen;
            row["UI_SELECTED_RCD_NUM"] =
                Properties.Resources.DiagnoseDetailActionDBComControl_ColumnReturn_Hyphen;
            row["UI_INSERTED_RCD_NUM"] =
                Properties.Resources.DiagnoseDetailActionDBComControl_ColumnReturn_Hyphen;
            row["UI_UPDATED_RCD_NUM"] =
                Properties.Resources.DiagnoseDetailActionDBComControl_ColumnReturn_Hyphen;
            row["UI_DELETED_RCD_NUM"] =
                Properties.Resources.DiagnoseDetailActionDBComControl_ColumnReturn_Hyphen;
            switch (CommunicationType)
            {
                case (ushort)DiagnoseCommon.CommunicationTypeCode.Hit:
                    row["UI_APPLICABLE_RCD_NUM"] = m_recordNum1TextBoxInFile.Text;
                    row["UI_SELECTED_RCD_NUM"] = m_recordNum2TextBoxInFile.Text;
                    break;
                case (ushort)DiagnoseCommon.CommunicationTypeCode.Set:
                    row["UI_INSERTED_RCD_NUM"] = m_recordNum1TextBoxInFile.Text;
                    break;
                case (ushort)DiagnoseCommon.CommunicationTypeCode.Update:
                    // The label text set through SetDetailRecordNumText decides the column. If it
                    // equals the update caption, the count goes to UI_UPDATED_RCD_NUM; any other
                    // text sends it to UI_INSERTED_RCD_NUM.
                    if (m_recordNum1InFile.Text !=
                        Resources.DiagnoseDetailActionDBComControl_RecordNumUpdate_Text)
                    {
                        row["UI_INSERTED_RCD_NUM"] =
                            m_recordNum1TextBoxInFile.Text;
                    }
                    else
                    {
                        row["UI_UPDATED_RCD_NUM"] =
                            m_recordNum1TextBoxInFile.Text;
                    }
                    break;
                case (ushort)DiagnoseCommon.CommunicationTypeCode.Clr:
                    row["UI_DELETED_RCD_NUM"] = m_recordNum1TextBoxInFile.Text;
                    break;
                case (ushort)DiagnoseCommon.CommunicationTypeCode.ReqHit:
                    row["REQUEST_RCD_NUM"] = m_recordNum1TextBoxInFile.Text;
                    row["UI_APPLICABLE_RCD_NUM"] = m_recordNum2TextBoxInFile.Text;
                    row["UI_SELECTED_RCD_NUM"] = m_recordNum3TextBoxInFile.Text;
                    break;
                case (ushort)DiagnoseCommon.CommunicationTypeCode.JournalShared:
                    row["UI_INSERTED_RCD_NUM"] = m_recordNum1TextBoxInFile.Text;
                    break;
            }
        }

        /// <summary>
        /// 画面情報（タイトル部）作成用項目テーブル取得処理
        /// </summary>
        /// <returns>画面情報（タイトル部）作成用項目テーブルの状態</returns>
        private DataTable GetCreateFileFixData()
        {
            // Every column is a string because the export carries text. The same schema serves the
            // title row, which leaves ACT_ID empty, and the value row.
            return new DataTable
            {
                Columns =
                {
                    { "ACT_ID", typeof(string) },
                    { "RESULT", typeof(string) },
                    { "EXCEPTION", typeof(string) },
                    { "REQUEST_RCD_NUM", typeof(string) },
                    { "UI_APPLICABLE_RCD_NUM", typeof(string) },
                    { "UI_SELECTED_RCD_NUM", typeof(string) },
                    { "UI_INSERTED_RCD_NUM", typeof(string) },
                    { "UI_UPDATED_RCD_NUM", typeof(string) },
                    { "UI_DELETED_RCD_NUM", typeof(string) },
                    { "SQLCODE", typeof(string) },
                    { "DB_ERR_NO", typeof(string) },
                    { "DB_ERR_MSG", typeof(string) }
                }
            };
        }
        
        /// <summary>
        /// 画面情報（繰り返し部）作成用項目テーブル取得処理
        /// </summary>
        /// <returns>画面情報（繰り返し部）作成用項目テーブルの状態</returns>
        private DataTable GetCreateFileRepData()
        {
            // The column names match the DataPropertyNames of the hidden grid plus ACT_ID.
            // GetCreateFileValueData fills the row by those names.
            return new DataTable
            {
                Columns =
                {
                    { "ACT_ID", typeof(string) },
                    { "ODR", typeof(string) },
                    { "FLD_NM", typeof(string) },
                    { "FIELD_DATA_TYPE", typeof(string) },
                    { "ALLOCATE_DIRECTION", typeof(string) },
                    { "VALUE", typeof(string) },
                    { "ALLOCATE_DATA_NAME", typeof(string) },
                    { "ALLOCATE_DATA_TYPE", typeof(string) }
                }
            };
        }

        /// <summary>
        /// コントロールの初期化
        /// </summary>
        private void InitializeInCreateFile()
        {
            // DataGridViewのDataPropertyName設定
            m_columnOrderInFile.DataPropertyName =
                "ODR";
            // Mirrors Initialize for the hidden grid. These names must match the
            // m_tableInCreateFile columns below, and the tableRep columns too, or the export loop
            // skips them.
            m_columnDiagnoseDBComAccessFieldInFile.DataPropertyName =
                "FLD_NM";
            m_columnDiagnoseDBComAccessDataTypeInFile.DataPropertyName =
                "FIELD_DATA_TYPE";
            m_columnDiagnoseDBComArrowInFile.DataPropertyName =
                "ALLOCATE_DIRECTION";
            m_columnDiagnoseDBComAssignValueInFile.DataPropertyName =
                "VALUE";
            m_columnDiagnoseDBComMESDataInFile.DataPropertyName =
                "ALLOCATE_DATA_NAME";
            m_columnDBComMESDataTypeInFile.DataPropertyName =
                "ALLOCATE_DATA_TYPE";

            // DBアクセフィールド情報テーブル設定
            m_tableInCreateFile = new DataTable();
            m_tableInCreateFile.Columns.Add("ODR", typeof(ushort));
            m_tableInCreateFile.Columns.Add("FLD_NM", typeof(string));
            m_tableInCreateFile.Columns.Add("FIELD_DATA_TYPE", typeof(ushort));
            m_tableInCreateFile.Columns.Add(
                "ALLOCATE_DIRECTION", typeof(ushort));
            m_tableInCreateFile.Columns.Add("VALUE", typeof(string));
            m_tableInCreateFile.Columns.Add(
                "ALLOCATE_DATA_NAME", typeof(string));
            m_tableInCreateFile.Columns.Add(
                "ALLOCATE_DATA_TYPE", typeof(ushort));

            // An unsorted, unfiltered view, so hidden grid row i reads table row i.
            m_viewInCreateFile = new DataView(m_tableInCreateFile);
        }

        /// <summary>
        /// DataGridView値セット時の処理
        /// </summary>
        /// <param name="sender">呼出しオブジェクト</param>
        /// <param name="e">DataGridViewセル値イベント引数</param>
        private void CellValueNeededDetailDBListDataGridViewInCreateFile(object sender,
            DataGridViewCellValueEventArgs e)
        {
            // Same lookup as the visible grid, but against m_viewInCreateFile, so hidden-grid row
            // indexes must stay within its row count.
            var rowView = m_viewInCreateFile[e.RowIndex];
            DataRow row = rowView.Row;

            e.Value = row[m_detailDBListDataGridViewInCreateFile.Columns[e.ColumnIndex].
                DataPropertyName];
        }

        /// <summary>
        /// ファイル出力用画面表示時データセット処理
        /// </summary>
        private void DataToCreateFile()
        {
            // Has the same preconditions as DataToView: DetailDataSet must hold ACTION_DETAIL, and
            // ACT_ID must be stored as ushort.
            DataTable table = m_dataSet.Tables["ACTION_DETAIL"];

            foreach (DataRow row in table.Rows)
            {
                var actionID = (ushort)row["ACT_ID"];

                // アクションID
                if (ActionID == actionID)
                {
                    SetActionDetailInCreateFile(row);
                    break;
                }
            }

            // 文字列型のデータ型名を差し替えます
            DataTable tableForDBMESDataType =
                (DataTable)m_columnDiagnoseDBComAccessDataTypeInFile.DataSource;
            // Only row 3 of the hidden data-type list is adjusted on this path. A
            // CommunicationType of 6 gets the _SP name and any other value the plain name; row 2
            // is left as DiagnoseCommon set it.
            if (6 == CommunicationType)
            {
                tableForDBMESDataType.Rows[3].SetField(
                    "DISPLAY",
                    Resources.CommonDefine_DBDataType_String_SP);
                tableForDBMESDataType.Rows[3].SetField(
                  "RESOURCE",
                    "CommonDefine_DBDataType_String_SP");
            }
            else
            {
                tableForDBMESDataType.Rows[3].SetField(
                    "DISPLAY",
                    Resources.CommonDefine_DBDataType_String);
                tableForDBMESDataType.Rows[3].SetField(
                    "RESOURCE",
                    "CommonDefine_DBDataType_String");
            }


            table = m_dataSet.Tables["DB_ACTION_DETAIL"];

            // Without a DB_ACTION_DETAIL table, the hidden grid and table keep their contents.
            // Since GetCreateFileValueData clears both after every call, they are empty here.
            if (table == null)
            {
                return;
            }

            // 初期化
            m_detailDBListDataGridViewInCreateFile.RowCount = 0;
            // The grid is emptied before its table is cleared, the same order DataToView uses.
            m_tableInCreateFile.Rows.Clear();

            // Same filter and sort as DataToView, so exported rows come out in on-screen order. No
            // row headers or shading are set here, because only formatted values are exported.
            DataRow[] rows = table.Select(
                $"{"ACT_ID"}='{ActionID}'", $"{"ODR"},{"ALLOCATE_DIRECTION"} desc");

            foreach (DataRow row in rows)
            {
                var category = (ushort)row["ALLOC_CLS_CD"];
                var tagName = (string)row["ALLOCATE_TAG_NAME"];
                var name = (string)row["ALLOCATE_DATA_NAME"];
                var dataType = (ushort)row["ALLOCATE_DATA_TYPE"];
                string dataName = MakeText(category, tagName, name, dataType);
                var order = (ushort)row["ODR"];
                m_tableInCreateFile.Rows.Add(
                    new object[]
                    {
                        order,
                        row["FLD_NM"],
                        row["FIELD_DATA_TYPE"],
                        row["ALLOCATE_DIRECTION"],
                        row["VALUE"],
                        dataName,
                        DiagnoseCommon.GetDisplayDataType(category, dataType)
                    });
                // Each source row adds one hidden grid row, and GetCreateFileValueData uses the
                // resulting RowCount as its loop bound.
                m_detailDBListDataGridViewInCreateFile.Rows.Add();
            }
        }

        /// <summary>
        /// ファイル出力用アクション情報設定処理
        /// </summary>
        /// <param name="blRow">ACTION_DETAIL行</param>
        private void SetActionDetailInCreateFile(DataRow blRow)
        {
            // アクション結果セット
            m_actionResultTextBoxInFile.Text = DiagnoseCommon.SetActionResult(blRow);
            // データベースエラー番号セット
            m_dbErrorNoTextBoxInFile.Text = blRow.Field<string>(
                "DB_ERR_NO");
            // アクション付帯情報セット
            m_actionExceptionTextBoxInFile.Text = DiagnoseCommon.SetActionException(blRow);
            // SQL文セット
            m_actionSQLTextBoxInFile.Text = blRow.Field<string>("SQLCODE");
            // DB情報セット
            m_dbErrorFactorMsgTextBoxInFile.Text = blRow.Field<string>(
                "DB_ERR_MSG");

            // Mirrors SetActionDetail, but only sets text because the hidden controls need no
            // visibility changes. DBCom and any type matched by no case leave the InFile record
            // fields unchanged.
            switch (CommunicationType)
            {
                case (ushort)DiagnoseCommon.CommunicationTypeCode.Hit:
                    m_recordNum1InFile.Text =
                        Resources.DiagnoseDetailActionDBComControl_RecordNumHit_Text;
                    m_recordNum1TextBoxInFile.Text = SetTargetRcdNum(blRow);
                    m_recordNum2InFile.Text =
                        Resources.DiagnoseDetailActionDBComControl_RecordNumSelect_Text;
                    m_recordNum2TextBoxInFile.Text = blRow.Field<string>(
                        "GET_RCD_NUM");
                    break;
                case (ushort)DiagnoseCommon.CommunicationTypeCode.Set:
                    m_recordNum1InFile.Text =
                        Resources.DiagnoseDetailActionDBComControl_RecordNumInsert_Text;
                    m_recordNum1TextBoxInFile.Text = SetTargetRcdNum(blRow);
                    break;
                case (ushort)DiagnoseCommon.CommunicationTypeCode.Update:
                    // SetCreateFileRecordNum later compares this label text with the update
                    // caption to choose between the updated and inserted count columns.
                    m_recordNum1InFile.Text =
                        DiagnoseCommon.SetDetailRecordNumText(blRow);
                    m_recordNum1TextBoxInFile.Text = SetTargetRcdNum(blRow);
                    break;
                case (ushort)DiagnoseCommon.CommunicationTypeCode.Clr:
                    m_recordNum1InFile.Text =
                        Resources.DiagnoseDetailActionDBComControl_RecordNumDelete_Text;
                    m_recordNum1TextBoxInFile.Text = SetTargetRcdNum(blRow);
                    break;
                case (ushort)DiagnoseCommon.CommunicationTypeCode.ReqHit:
                    m_recordNum1InFile.Text =
                        Resources.DiagnoseDetailActionDBComControl_RecordNumRequest_Text;
                    m_recordNum1TextBoxInFile.Text = blRow.Field<string>(
                        "REQUEST_RCD_NUM");
                    m_recordNum2InFile.Text =
                        Resources.DiagnoseDetailActionDBComControl_RecordNumHit_Text;
                    m_recordNum2TextBoxInFile.Text = SetTargetRcdNum(blRow);
                    m_recordNum3InFile.Text =
                        Resources.DiagnoseDetailActionDBComControl_RecordNumSelect_Text;
                    m_recordNum3TextBoxInFile.Text = blRow.Field<string>(
                        "GET_RCD_NUM");
                    break;
                case (ushort)DiagnoseCommon.CommunicationTypeCode.JournalShared:
                    m_recordNum1InFile.Text =
                        Resources.DiagnoseDetailActionDBComControl_RecordNumInsert_Text;
                    m_recordNum1TextBoxInFile.Text = SetTargetRcdNum(blRow);
                    break;
            }
        }
        #endregion
    }
}
