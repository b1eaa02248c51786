using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using PageControlName = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.PageControl.ControlField;
using BL = GalleRex.MESInterfaceUnit.BusinessLogicLayer;
using Resources = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources;
using Icons = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons;
using Messages = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    public partial class JobTriggerFixedTimeControl
    {
        /// <summary>
        /// Releases the unmanaged resources used by the System.Windows.Forms.ContainerControl and optionally
        /// releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release
        /// only unmanaged resources.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_appointTimeDataGridView = new CustomDataGridView();
            this.m_columnJobTriggerFixedTimeTime = new CustomComboBoxColumn();
            this.m_columnJobTriggerFixedTimeMinute = new CustomComboBoxColumn();
            this.m_columnJobTriggerFixedTimeSecond = new CustomComboBoxColumn();
            this.m_fixedTimeOutline = new System.Windows.Forms.Label();
            this.m_pictureBack = new System.Windows.Forms.PictureBox();
            this.m_fixedTimeTitle = new GroupTitleLabel();
            this.m_pictureTime00 = new System.Windows.Forms.PictureBox();
            this.m_pictureTime01 = new System.Windows.Forms.PictureBox();
            this.m_pictureTime02 = new System.Windows.Forms.PictureBox();
            this.m_pictureTime03 = new System.Windows.Forms.PictureBox();
            this.m_pictureTime04 = new System.Windows.Forms.PictureBox();
            this.m_pictureTime05 = new System.Windows.Forms.PictureBox();
            this.m_pictureTime06 = new System.Windows.Forms.PictureBox();
            this.m_pictureTime07 = new System.Windows.Forms.PictureBox();
            this.m_pictureTime08 = new System.Windows.Forms.PictureBox();
            this.m_pictureTime09 = new System.Windows.Forms.PictureBox();
            this.m_pictureTime10 = new System.Windows.Forms.PictureBox();
            this.m_pictureTime11 = new System.Windows.Forms.PictureBox();
            this.m_pictureTime12 = new System.Windows.Forms.PictureBox();
            this.m_pictureTime13 = new System.Windows.Forms.PictureBox();
            this.m_pictureTime14 = new System.Windows.Forms.PictureBox();
            this.m_pictureTime15 = new System.Windows.Forms.PictureBox();
            this.m_pictureTime16 = new System.Windows.Forms.PictureBox();
            this.m_pictureTime17 = new System.Windows.Forms.PictureBox();
            this.m_pictureTime18 = new System.Windows.Forms.PictureBox();
            this.m_pictureTime19 = new System.Windows.Forms.PictureBox();
            this.m_pictureTime20 = new System.Windows.Forms.PictureBox();
            this.m_pictureTime21 = new System.Windows.Forms.PictureBox();
            this.m_pictureTime22 = new System.Windows.Forms.PictureBox();
            this.m_pictureTime23 = new System.Windows.Forms.PictureBox();
            this.m_appointDateDataGridView = new CustomDataGridView();
            this.m_columnTriggerFixedTimeMonth = new CustomComboBoxColumn();
            this.m_columnTriggerFixedTimeDay = new CustomComboBoxColumn();
            this.m_appointWeekDataGridView = new CustomDataGridView();
            this.m_columnTriggerFixedTimeWeek = new CustomComboBoxColumn();
            this.m_columnTriggerFixedTimeEveryDay = new DataGridViewCheckBoxColumn();
            this.m_columnTriggerFixedTimeMonday = new DataGridViewCheckBoxColumn();
            this.m_columnTriggerFixedTimeTuesday = new DataGridViewCheckBoxColumn();
            this.m_columnTriggerFixedTimeWednesday = new DataGridViewCheckBoxColumn();
            this.m_columnTriggerFixedTimeThursday = new DataGridViewCheckBoxColumn();
            this.m_columnTriggerFixedTimeFriday = new DataGridViewCheckBoxColumn();
            this.m_columnTriggerFixedTimeSaturday = new DataGridViewCheckBoxColumn();
            this.m_columnTriggerFixedTimeSunday = new DataGridViewCheckBoxColumn();
            this.m_fixedExplanation = new System.Windows.Forms.Label();
            this.m_panelPicture = new System.Windows.Forms.Panel();
            this.m_panelTime = new System.Windows.Forms.Panel();
            this.m_panelLegend1 = new System.Windows.Forms.Panel();
            this.m_pictureLegend11 = new System.Windows.Forms.PictureBox();
            this.m_labelLegend11 = new System.Windows.Forms.Label();
            this.m_pictureLegend12 = new System.Windows.Forms.PictureBox();
            this.m_labelLegend12 = new System.Windows.Forms.Label();
            ( (System.ComponentModel.ISupportInitialize)( this.m_appointTimeDataGridView ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureBack ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime00 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime01 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime02 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime03 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime04 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime05 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime06 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime07 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime08 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime09 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime10 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime11 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime12 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime13 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime14 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime15 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime16 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime17 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime18 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime19 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime20 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime21 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime22 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime23 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_appointDateDataGridView ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_appointWeekDataGridView ) ).BeginInit();
            this.m_panelPicture.SuspendLayout();
            this.m_panelTime.SuspendLayout();
            this.m_panelLegend1.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureLegend11 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureLegend12 ) ).BeginInit();
            this.SuspendLayout();
            // 
            // m_appointTimeDataGridView
            // 
            this.m_appointTimeDataGridView.AllowUserToResizeColumns = false;
            this.m_appointTimeDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_appointTimeDataGridView.ColumnHeadersHeight = 20;
            this.m_appointTimeDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_appointTimeDataGridView.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnJobTriggerFixedTimeTime,
            this.m_columnJobTriggerFixedTimeMinute,
            this.m_columnJobTriggerFixedTimeSecond} );
            this.m_appointTimeDataGridView.HideSelection = true;
            this.m_appointTimeDataGridView.Location = new System.Drawing.Point( 15, 190 );
            this.m_appointTimeDataGridView.Name = "m_appointTimeDataGridView";
            this.m_appointTimeDataGridView.RowHeadersWidth = 125;
            this.m_appointTimeDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_appointTimeDataGridView.RowTemplate.Height = 20;
            this.m_appointTimeDataGridView.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_appointTimeDataGridView.Size = new System.Drawing.Size( 247, 62 );
            this.m_appointTimeDataGridView.TabIndex = 3;
            this.m_appointTimeDataGridView.VirtualMode = true;
            this.m_appointTimeDataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler( this.CellValidatingAppointTimeDataGridView );
            this.m_appointTimeDataGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler( this.CellValueNeededAppointTimeDataGridView );
            this.m_appointTimeDataGridView.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler( this.CellValuePushedAppointTimeDataGridView );
            // 
            // m_columnJobTriggerFixedTimeTime
            // 
            this.m_columnJobTriggerFixedTimeTime.FillWeight = 60F;
            this.m_columnJobTriggerFixedTimeTime.HeaderText = "Time";
            this.m_columnJobTriggerFixedTimeTime.MinimumWidth = 40;
            this.m_columnJobTriggerFixedTimeTime.Name = "m_columnJobTriggerFixedTimeTime";
            this.m_columnJobTriggerFixedTimeTime.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_columnJobTriggerFixedTimeTime.Width = 40;
            // 
            // m_columnJobTriggerFixedTimeMinute
            // 
            this.m_columnJobTriggerFixedTimeMinute.FillWeight = 60F;
            this.m_columnJobTriggerFixedTimeMinute.HeaderText = "Minute";
            this.m_columnJobTriggerFixedTimeMinute.MinimumWidth = 40;
            this.m_columnJobTriggerFixedTimeMinute.Name = "m_columnJobTriggerFixedTimeMinute";
            this.m_columnJobTriggerFixedTimeMinute.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_columnJobTriggerFixedTimeMinute.Width = 40;
            // 
            // m_columnJobTriggerFixedTimeSecond
            // 
            this.m_columnJobTriggerFixedTimeSecond.FillWeight = 60F;
            this.m_columnJobTriggerFixedTimeSecond.HeaderText = "Second";
            this.m_columnJobTriggerFixedTimeSecond.MinimumWidth = 40;
            this.m_columnJobTriggerFixedTimeSecond.Name = "m_columnJobTriggerFixedTimeSecond";
            this.m_columnJobTriggerFixedTimeSecond.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_columnJobTriggerFixedTimeSecond.Width = 40;
            // 
            // m_fixedTimeOutline
            // 
            this.m_fixedTimeOutline.Anchor = ( (AnchorStyles)( ( AnchorStyles.Top | AnchorStyles.Left )
                        | AnchorStyles.Right ) );
            this.m_fixedTimeOutline.Location = new System.Drawing.Point( 0, 30 );
            this.m_fixedTimeOutline.Name = "m_fixedTimeOutline";
            this.m_fixedTimeOutline.Size = new System.Drawing.Size( 730, 20 );
            this.m_fixedTimeOutline.TabIndex = 0;
            this.m_fixedTimeOutline.Text = "FixedTimeOutline";
            // 
            // m_pictureBack
            // 
            this.m_pictureBack.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.TimeBase;
            this.m_pictureBack.Location = new System.Drawing.Point( 0, 0 );
            this.m_pictureBack.Name = "m_pictureBack";
            this.m_pictureBack.Size = new System.Drawing.Size( 370, 70 );
            this.m_pictureBack.TabIndex = 35;
            this.m_pictureBack.TabStop = false;
            // 
            // m_fixedTimeTitle
            // 
            this.m_fixedTimeTitle.Anchor = ( (AnchorStyles)( ( AnchorStyles.Top | AnchorStyles.Left )
                        | AnchorStyles.Right ) );
            this.m_fixedTimeTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_fixedTimeTitle.Location = new System.Drawing.Point( 0, 0 );
            this.m_fixedTimeTitle.Name = "m_fixedTimeTitle";
            this.m_fixedTimeTitle.Size = new System.Drawing.Size( 730, 20 );
            this.m_fixedTimeTitle.TabIndex = 0;
            this.m_fixedTimeTitle.Text = "FixedTime";
            this.m_fixedTimeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_pictureTime00
            // 
            this.m_pictureTime00.Location = new System.Drawing.Point( 39, 15 );
            this.m_pictureTime00.Name = "m_pictureTime00";
            this.m_pictureTime00.Size = new System.Drawing.Size( 13, 28 );
            this.m_pictureTime00.TabIndex = 0;
            this.m_pictureTime00.TabStop = false;
            this.m_pictureTime00.Visible = false;
            // 
            // m_pictureTime01
            // 
            this.m_pictureTime01.Location = new System.Drawing.Point( 52, 15 );
            this.m_pictureTime01.Name = "m_pictureTime01";
            this.m_pictureTime01.Size = new System.Drawing.Size( 13, 28 );
            this.m_pictureTime01.TabIndex = 1;
            this.m_pictureTime01.TabStop = false;
            this.m_pictureTime01.Visible = false;
            // 
            // m_pictureTime02
            // 
            this.m_pictureTime02.Location = new System.Drawing.Point( 65, 15 );
            this.m_pictureTime02.Name = "m_pictureTime02";
            this.m_pictureTime02.Size = new System.Drawing.Size( 13, 28 );
            this.m_pictureTime02.TabIndex = 2;
            this.m_pictureTime02.TabStop = false;
            this.m_pictureTime02.Visible = false;
            // 
            // m_pictureTime03
            // 
            this.m_pictureTime03.Location = new System.Drawing.Point( 78, 15 );
            this.m_pictureTime03.Name = "m_pictureTime03";
            this.m_pictureTime03.Size = new System.Drawing.Size( 13, 28 );
            this.m_pictureTime03.TabIndex = 3;
            this.m_pictureTime03.TabStop = false;
            this.m_pictureTime03.Visible = false;
            // 
            // m_pictureTime04
            // 
            this.m_pictureTime04.Location = new System.Drawing.Point( 91, 15 );
            this.m_pictureTime04.Name = "m_pictureTime04";
            this.m_pictureTime04.Size = new System.Drawing.Size( 13, 28 );
            this.m_pictureTime04.TabIndex = 4;
            this.m_pictureTime04.TabStop = false;
            this.m_pictureTime04.Visible = false;
            // 
            // m_pictureTime05
            // 
            this.m_pictureTime05.Location = new System.Drawing.Point( 104, 15 );
            this.m_pictureTime05.Name = "m_pictureTime05";
            this.m_pictureTime05.Size = new System.Drawing.Size( 13, 28 );
            this.m_pictureTime05.TabIndex = 5;
            this.m_pictureTime05.TabStop = false;
            this.m_pictureTime05.Visible = false;
            // 
            // m_pictureTime06
            // 
            this.m_pictureTime06.Location = new System.Drawing.Point( 117, 15 );
            this.m_pictureTime06.Name = "m_pictureTime06";
            this.m_pictureTime06.Size = new System.Drawing.Size( 13, 28 );
            this.m_pictureTime06.TabIndex = 6;
            this.m_pictureTime06.TabStop = false;
            this.m_pictureTime06.Visible = false;
            // 
            // m_pictureTime07
            // 
            this.m_pictureTime07.Location = new System.Drawing.Point( 130, 15 );
            this.m_pictureTime07.Name = "m_pictureTime07";
            this.m_pictureTime07.Size = new System.Drawing.Size( 13, 28 );
            this.m_pictureTime07.TabIndex = 7;
            this.m_pictureTime07.TabStop = false;
            this.m_pictureTime07.Visible = false;
            // 
            // m_pictureTime08
            // 
            this.m_pictureTime08.Location = new System.Drawing.Point( 143, 15 );
            this.m_pictureTime08.Name = "m_pictureTime08";
            this.m_pictureTime08.Size = new System.Drawing.Size( 13, 28 );
            this.m_pictureTime08.TabIndex = 8;
            this.m_pictureTime08.TabStop = false;
            this.m_pictureTime08.Visible = false;
            // 
            // m_pictureTime09
            // 
            this.m_pictureTime09.Location = new System.Drawing.Point( 156, 15 );
            this.m_pictureTime09.Name = "m_pictureTime09";
            this.m_pictureTime09.Size = new System.Drawing.Size( 13, 28 );
            this.m_pictureTime09.TabIndex = 9;
            this.m_pictureTime09.TabStop = false;
            this.m_pictureTime09.Visible = false;
            // 
            // m_pictureTime10
            // 
            this.m_pictureTime10.Location = new System.Drawing.Point( 169, 15 );
            this.m_pictureTime10.Name = "m_pictureTime10";
            this.m_pictureTime10.Size = new System.Drawing.Size( 13, 28 );
            this.m_pictureTime10.TabIndex = 10;
            this.m_pictureTime10.TabStop = false;
            this.m_pictureTime10.Visible = false;
            // 
            // m_pictureTime11
            // 
            this.m_pictureTime11.Location = new System.Drawing.Point( 182, 15 );
            this.m_pictureTime11.Name = "m_pictureTime11";
            this.m_pictureTime11.Size = new System.Drawing.Size( 13, 28 );
            this.m_pictureTime11.TabIndex = 11;
            this.m_pictureTime11.TabStop = false;
            this.m_pictureTime11.Visible = false;
            // 
            // m_pictureTime12
            // 
            this.m_pictureTime12.Location = new System.Drawing.Point( 195, 15 );
            this.m_pictureTime12.Name = "m_pictureTime12";
            this.m_pictureTime12.Size = new System.Drawing.Size( 13, 28 );
            this.m_pictureTime12.TabIndex = 12;
            this.m_pictureTime12.TabStop = false;
            this.m_pictureTime12.Visible = false;
            // 
            // m_pictureTime13
            // 
            this.m_pictureTime13.Location = new System.Drawing.Point( 208, 15 );
            this.m_pictureTime13.Name = "m_pictureTime13";
            this.m_pictureTime13.Size = new System.Drawing.Size( 13, 28 );
            this.m_pictureTime13.TabIndex = 13;
            this.m_pictureTime13.TabStop = false;
            this.m_pictureTime13.Visible = false;
            // 
            // m_pictureTime14
            // 
            this.m_pictureTime14.Location = new System.Drawing.Point( 221, 15 );
            this.m_pictureTime14.Name = "m_pictureTime14";
            this.m_pictureTime14.Size = new System.Drawing.Size( 13, 28 );
            this.m_pictureTime14.TabIndex = 14;
            this.m_pictureTime14.TabStop = false;
            this.m_pictureTime14.Visible = false;
            // 
            // m_pictureTime15
            // 
            this.m_pictureTime15.Location = new System.Drawing.Point( 234, 15 );
            this.m_pictureTime15.Name = "m_pictureTime15";
            this.m_pictureTime15.Size = new System.Drawing.Size( 13, 28 );
            this.m_pictureTime15.TabIndex = 15;
            this.m_pictureTime15.TabStop = false;
            this.m_pictureTime15.Visible = false;
            // 
            // m_pictureTime16
            // 
            this.m_pictureTime16.Location = new System.Drawing.Point( 247, 15 );
            this.m_pictureTime16.Name = "m_pictureTime16";
            this.m_pictureTime16.Size = new System.Drawing.Size( 13, 28 );
            this.m_pictureTime16.TabIndex = 16;
            this.m_pictureTime16.TabStop = false;
            this.m_pictureTime16.Visible = false;
            // 
            // m_pictureTime17
            // 
            this.m_pictureTime17.Location = new System.Drawing.Point( 260, 15 );
            this.m_pictureTime17.Name = "m_pictureTime17";
            this.m_pictureTime17.Size = new System.Drawing.Size( 13, 28 );
            this.m_pictureTime17.TabIndex = 17;
            this.m_pictureTime17.TabStop = false;
            this.m_pictureTime17.Visible = false;
            // 
            // m_pictureTime18
            // 
            this.m_pictureTime18.Location = new System.Drawing.Point( 273, 15 );
            this.m_pictureTime18.Name = "m_pictureTime18";
            this.m_pictureTime18.Size = new System.Drawing.Size( 13, 28 );
            this.m_pictureTime18.TabIndex = 18;
            this.m_pictureTime18.TabStop = false;
            this.m_pictureTime18.Visible = false;
            // 
            // m_pictureTime19
            // 
            this.m_pictureTime19.Location = new System.Drawing.Point( 286, 15 );
            this.m_pictureTime19.Name = "m_pictureTime19";
            this.m_pictureTime19.Size = new System.Drawing.Size( 13, 28 );
            this.m_pictureTime19.TabIndex = 19;
            this.m_pictureTime19.TabStop = false;
            this.m_pictureTime19.Visible = false;
            // 
            // m_pictureTime20
            // 
            this.m_pictureTime20.Location = new System.Drawing.Point( 299, 15 );
            this.m_pictureTime20.Name = "m_pictureTime20";
            this.m_pictureTime20.Size = new System.Drawing.Size( 13, 28 );
            this.m_pictureTime20.TabIndex = 20;
            this.m_pictureTime20.TabStop = false;
            this.m_pictureTime20.Visible = false;
            // 
            // m_pictureTime21
            // 
            this.m_pictureTime21.Location = new System.Drawing.Point( 312, 15 );
            this.m_pictureTime21.Name = "m_pictureTime21";
            this.m_pictureTime21.Size = new System.Drawing.Size( 13, 28 );
            this.m_pictureTime21.TabIndex = 21;
            this.m_pictureTime21.TabStop = false;
            this.m_pictureTime21.Visible = false;
            // 
            // m_pictureTime22
            // 
            this.m_pictureTime22.Location = new System.Drawing.Point( 325, 15 );
            this.m_pictureTime22.Name = "m_pictureTime22";
            this.m_pictureTime22.Size = new System.Drawing.Size( 13, 28 );
            this.m_pictureTime22.TabIndex = 22;
            this.m_pictureTime22.TabStop = false;
            this.m_pictureTime22.Visible = false;
            // 
            // m_pictureTime23
            // 
            this.m_pictureTime23.Location = new System.Drawing.Point( 338, 15 );
            this.m_pictureTime23.Name = "m_pictureTime23";
            this.m_pictureTime23.Size = new System.Drawing.Size( 13, 28 );
            this.m_pictureTime23.TabIndex = 23;
            this.m_pictureTime23.TabStop = false;
            this.m_pictureTime23.Visible = false;
            // 
            // m_appointDateDataGridView
            // 
            this.m_appointDateDataGridView.AllowUserToResizeColumns = false;
            this.m_appointDateDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_appointDateDataGridView.ColumnHeadersHeight = 20;
            this.m_appointDateDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_appointDateDataGridView.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnTriggerFixedTimeMonth,
            this.m_columnTriggerFixedTimeDay} );
            this.m_appointDateDataGridView.HideSelection = true;
            this.m_appointDateDataGridView.Location = new System.Drawing.Point( 15, 70 );
            this.m_appointDateDataGridView.Name = "m_appointDateDataGridView";
            this.m_appointDateDataGridView.RowHeadersWidth = 125;
            this.m_appointDateDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_appointDateDataGridView.RowTemplate.Height = 20;
            this.m_appointDateDataGridView.Size = new System.Drawing.Size( 227, 42 );
            this.m_appointDateDataGridView.TabIndex = 1;
            this.m_appointDateDataGridView.VirtualMode = true;
            this.m_appointDateDataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler( this.CellValidatingAppointDateDataGridView );
            this.m_appointDateDataGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler( this.CellValueNeededAppointDayDataGridView );
            this.m_appointDateDataGridView.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler( this.CellValuePushedAppointDayDataGridView );
            // 
            // m_columnTriggerFixedTimeMonth
            // 
            this.m_columnTriggerFixedTimeMonth.FillWeight = 65F;
            this.m_columnTriggerFixedTimeMonth.HeaderText = "Month";
            this.m_columnTriggerFixedTimeMonth.Name = "m_columnTriggerFixedTimeMonth";
            this.m_columnTriggerFixedTimeMonth.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_columnTriggerFixedTimeMonth.Width = 60;
            // 
            // m_columnTriggerFixedTimeDay
            // 
            this.m_columnTriggerFixedTimeDay.FillWeight = 65F;
            this.m_columnTriggerFixedTimeDay.HeaderText = "Day";
            this.m_columnTriggerFixedTimeDay.Name = "m_columnTriggerFixedTimeDay";
            this.m_columnTriggerFixedTimeDay.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_columnTriggerFixedTimeDay.Width = 40;
            // 
            // m_appointWeekDataGridView
            // 
            this.m_appointWeekDataGridView.AllowUserToResizeColumns = false;
            this.m_appointWeekDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_appointWeekDataGridView.ColumnHeadersHeight = 20;
            this.m_appointWeekDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_appointWeekDataGridView.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnTriggerFixedTimeWeek,
            this.m_columnTriggerFixedTimeEveryDay,
            this.m_columnTriggerFixedTimeMonday,
            this.m_columnTriggerFixedTimeTuesday,
            this.m_columnTriggerFixedTimeWednesday,
            this.m_columnTriggerFixedTimeThursday,
            this.m_columnTriggerFixedTimeFriday,
            this.m_columnTriggerFixedTimeSaturday,
            this.m_columnTriggerFixedTimeSunday} );
            this.m_appointWeekDataGridView.HideSelection = true;
            this.m_appointWeekDataGridView.Location = new System.Drawing.Point( 15, 130 );
            this.m_appointWeekDataGridView.Name = "m_appointWeekDataGridView";
            this.m_appointWeekDataGridView.RowHeadersWidth = 125;
            this.m_appointWeekDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_appointWeekDataGridView.RowTemplate.Height = 20;
            this.m_appointWeekDataGridView.Size = new System.Drawing.Size( 507, 42 );
            this.m_appointWeekDataGridView.TabIndex = 2;
            this.m_appointWeekDataGridView.VirtualMode = true;
            this.m_appointWeekDataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler( this.CellValidatingAppointWeekDataGridView );
            this.m_appointWeekDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler( this.CellValueChangedAppointWeekDataGridView );
            this.m_appointWeekDataGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler( this.CellValueNeededAppointWeekDataGridView );
            this.m_appointWeekDataGridView.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler( this.CellValuePushedAppointWeekDataGridView );
            this.m_appointWeekDataGridView.CurrentCellDirtyStateChanged += new System.EventHandler( this.CurrentCellDirtyStateChangedAppointWeekDataGridView );
            // 
            // m_columnTriggerFixedTimeWeek
            // 
            this.m_columnTriggerFixedTimeWeek.FillWeight = 60F;
            this.m_columnTriggerFixedTimeWeek.HeaderText = "Week";
            this.m_columnTriggerFixedTimeWeek.Name = "m_columnTriggerFixedTimeWeek";
            this.m_columnTriggerFixedTimeWeek.Width = 60;
            // 
            // m_columnTriggerFixedTimeEveryDay
            // 
            this.m_columnTriggerFixedTimeEveryDay.FillWeight = 60F;
            this.m_columnTriggerFixedTimeEveryDay.HeaderText = "EveryDay";
            this.m_columnTriggerFixedTimeEveryDay.Name = "m_columnTriggerFixedTimeEveryDay";
            this.m_columnTriggerFixedTimeEveryDay.Width = 40;
            // 
            // m_columnTriggerFixedTimeMonday
            // 
            this.m_columnTriggerFixedTimeMonday.FillWeight = 60F;
            this.m_columnTriggerFixedTimeMonday.HeaderText = "Monday";
            this.m_columnTriggerFixedTimeMonday.Name = "m_columnTriggerFixedTimeMonday";
            this.m_columnTriggerFixedTimeMonday.Width = 40;
            // 
            // m_columnTriggerFixedTimeTuesday
            // 
            this.m_columnTriggerFixedTimeTuesday.FillWeight = 60F;
            this.m_columnTriggerFixedTimeTuesday.HeaderText = "Tuesday";
            this.m_columnTriggerFixedTimeTuesday.Name = "m_columnTriggerFixedTimeTuesday";
            this.m_columnTriggerFixedTimeTuesday.Width = 40;
            // 
            // m_columnTriggerFixedTimeWednesday
            // 
            this.m_columnTriggerFixedTimeWednesday.FillWeight = 60F;
            this.m_columnTriggerFixedTimeWednesday.HeaderText = "Wednesday";
            this.m_columnTriggerFixedTimeWednesday.Name = "m_columnTriggerFixedTimeWednesday";
            this.m_columnTriggerFixedTimeWednesday.Width = 40;
            // 
            // m_columnTriggerFixedTimeThursday
            // 
            this.m_columnTriggerFixedTimeThursday.FillWeight = 60F;
            this.m_columnTriggerFixedTimeThursday.HeaderText = "Thursday";
            this.m_columnTriggerFixedTimeThursday.Name = "m_columnTriggerFixedTimeThursday";
            this.m_columnTriggerFixedTimeThursday.Width = 40;
            // 
            // m_columnTriggerFixedTimeFriday
            // 
            this.m_columnTriggerFixedTimeFriday.FillWeight = 60F;
            this.m_columnTriggerFixedTimeFriday.HeaderText = "Friday";
            this.m_columnTriggerFixedTimeFriday.Name = "m_columnTriggerFixedTimeFriday";
            this.m_columnTriggerFixedTimeFriday.Width = 40;
            // 
            // m_columnTriggerFixedTimeSaturday
            // 
            this.m_columnTriggerFixedTimeSaturday.FillWeight = 60F;
            this.m_columnTriggerFixedTimeSaturday.HeaderText = "Saturday";
            this.m_columnTriggerFixedTimeSaturday.Name = "m_columnTriggerFixedTimeSaturday";
            this.m_columnTriggerFixedTimeSaturday.Width = 40;
            // 
            // m_columnTriggerFixedTimeSunday
            // 
            this.m_columnTriggerFixedTimeSunday.FillWeight = 60F;
            this.m_columnTriggerFixedTimeSunday.HeaderText = "Sunday";
            this.m_columnTriggerFixedTimeSunday.Name = "m_columnTriggerFixedTimeSunday";
            this.m_columnTriggerFixedTimeSunday.Width = 40;
            // 
            // m_fixedExplanation
            // 
            this.m_fixedExplanation.BackColor = System.Drawing.Color.White;
            this.m_fixedExplanation.ForeColor = System.Drawing.Color.RoyalBlue;
            this.m_fixedExplanation.Location = new System.Drawing.Point( 543, 70 );
            this.m_fixedExplanation.Name = "m_fixedExplanation";
            this.m_fixedExplanation.Padding = new System.Windows.Forms.Padding( 6, 7, 6, 7 );
            this.m_fixedExplanation.Size = new System.Drawing.Size( 177, 102 );
            this.m_fixedExplanation.TabIndex = 0;
            this.m_fixedExplanation.Text = "ConditionKindExplanation";
            // 
            // m_panelPicture
            // 
            this.m_panelPicture.BackColor = System.Drawing.Color.White;
            this.m_panelPicture.Controls.Add( this.m_panelLegend1 );
            this.m_panelPicture.Controls.Add( this.m_panelTime );
            this.m_panelPicture.Location = new System.Drawing.Point( 270, 190 );
            this.m_panelPicture.Name = "m_panelPicture";
            this.m_panelPicture.Size = new System.Drawing.Size( 450, 90 );
            this.m_panelPicture.TabIndex = 0;
            // 
            // m_panelTime
            // 
            this.m_panelTime.BackColor = System.Drawing.Color.White;
            this.m_panelTime.Controls.Add( this.m_pictureTime00 );
            this.m_panelTime.Controls.Add( this.m_pictureTime01 );
            this.m_panelTime.Controls.Add( this.m_pictureTime02 );
            this.m_panelTime.Controls.Add( this.m_pictureTime03 );
            this.m_panelTime.Controls.Add( this.m_pictureTime04 );
            this.m_panelTime.Controls.Add( this.m_pictureTime05 );
            this.m_panelTime.Controls.Add( this.m_pictureTime06 );
            this.m_panelTime.Controls.Add( this.m_pictureTime07 );
            this.m_panelTime.Controls.Add( this.m_pictureTime08 );
            this.m_panelTime.Controls.Add( this.m_pictureTime09 );
            this.m_panelTime.Controls.Add( this.m_pictureTime10 );
            this.m_panelTime.Controls.Add( this.m_pictureTime11 );
            this.m_panelTime.Controls.Add( this.m_pictureTime12 );
            this.m_panelTime.Controls.Add( this.m_pictureTime13 );
            this.m_panelTime.Controls.Add( this.m_pictureTime14 );
            this.m_panelTime.Controls.Add( this.m_pictureTime15 );
            this.m_panelTime.Controls.Add( this.m_pictureTime16 );
            this.m_panelTime.Controls.Add( this.m_pictureTime17 );
            this.m_panelTime.Controls.Add( this.m_pictureTime18 );
            this.m_panelTime.Controls.Add( this.m_pictureTime19 );
            this.m_panelTime.Controls.Add( this.m_pictureTime20 );
            this.m_panelTime.Controls.Add( this.m_pictureTime21 );
            this.m_panelTime.Controls.Add( this.m_pictureTime22 );
            this.m_panelTime.Controls.Add( this.m_pictureTime23 );
            this.m_panelTime.Controls.Add( this.m_pictureBack );
            this.m_panelTime.Location = new System.Drawing.Point( 3, 12 );
            this.m_panelTime.Name = "m_panelTime";
            this.m_panelTime.Size = new System.Drawing.Size( 370, 70 );
            this.m_panelTime.TabIndex = 0;
            // 
            // m_panelLegend1
            // 
            this.m_panelLegend1.BackColor = System.Drawing.Color.White;
            this.m_panelLegend1.Controls.Add( this.m_pictureLegend11 );
            this.m_panelLegend1.Controls.Add( this.m_labelLegend11 );
            this.m_panelLegend1.Controls.Add( this.m_pictureLegend12 );
            this.m_panelLegend1.Controls.Add( this.m_labelLegend12 );
            this.m_panelLegend1.Location = new System.Drawing.Point( 370, 10 );
            this.m_panelLegend1.Name = "m_panelLegend1";
            this.m_panelLegend1.Size = new System.Drawing.Size( 80, 75 );
            this.m_panelLegend1.TabIndex = 0;
            // 
            // m_pictureLegend11
            // 
            this.m_pictureLegend11.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.PulseOFF;
            this.m_pictureLegend11.Location = new System.Drawing.Point( 9, 17 );
            this.m_pictureLegend11.Name = "m_pictureLegend11";
            this.m_pictureLegend11.Size = new System.Drawing.Size( 30, 28 );
            this.m_pictureLegend11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.m_pictureLegend11.TabIndex = 2;
            this.m_pictureLegend11.TabStop = false;
            // 
            // m_labelLegend11
            // 
            this.m_labelLegend11.Location = new System.Drawing.Point( 10, 45 );
            this.m_labelLegend11.Name = "m_labelLegend11";
            this.m_labelLegend11.Size = new System.Drawing.Size( 30, 20 );
            this.m_labelLegend11.TabIndex = 0;
            this.m_labelLegend11.Text = "OFF";
            this.m_labelLegend11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_pictureLegend12
            // 
            this.m_pictureLegend12.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.PulseON;
            this.m_pictureLegend12.Location = new System.Drawing.Point( 39, 17 );
            this.m_pictureLegend12.Name = "m_pictureLegend12";
            this.m_pictureLegend12.Size = new System.Drawing.Size( 30, 28 );
            this.m_pictureLegend12.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.m_pictureLegend12.TabIndex = 3;
            this.m_pictureLegend12.TabStop = false;
            // 
            // m_labelLegend12
            // 
            this.m_labelLegend12.Location = new System.Drawing.Point( 40, 45 );
            this.m_labelLegend12.Name = "m_labelLegend12";
            this.m_labelLegend12.Size = new System.Drawing.Size( 30, 20 );
            this.m_labelLegend12.TabIndex = 0;
            this.m_labelLegend12.Text = "ON";
            this.m_labelLegend12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // JobTriggerFixedTimeControl
            // 
            this.Controls.Add( this.m_fixedTimeTitle );
            this.Controls.Add( this.m_fixedTimeOutline );
            this.Controls.Add( this.m_fixedExplanation );
            this.Controls.Add( this.m_appointTimeDataGridView );
            this.Controls.Add( this.m_appointDateDataGridView );
            this.Controls.Add( this.m_appointWeekDataGridView );
            this.Controls.Add( this.m_panelPicture );
            this.Name = "JobTriggerFixedTimeControl";
            this.Size = new System.Drawing.Size( 730, 290 );
            ( (System.ComponentModel.ISupportInitialize)( this.m_appointTimeDataGridView ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureBack ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime00 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime01 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime02 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime03 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime04 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime05 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime06 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime07 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime08 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime09 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime10 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime11 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime12 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime13 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime14 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime15 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime16 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime17 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime18 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime19 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime20 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime21 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime22 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureTime23 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_appointDateDataGridView ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_appointWeekDataGridView ) ).EndInit();
            this.m_panelPicture.ResumeLayout( false );
            this.m_panelTime.ResumeLayout( false );
            this.m_panelLegend1.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureLegend11 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_pictureLegend12 ) ).EndInit();
            this.ResumeLayout( false );
        }
        #endregion Component Designer generated code

        #region field
        private System.ComponentModel.IContainer components;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView m_appointTimeDataGridView;
        private System.Windows.Forms.Label m_fixedTimeOutline;
        private System.Windows.Forms.PictureBox m_pictureBack;
        private System.Windows.Forms.PictureBox m_pictureTime00;
        private System.Windows.Forms.PictureBox m_pictureTime01;
        private System.Windows.Forms.PictureBox m_pictureTime02;
        private System.Windows.Forms.PictureBox m_pictureTime03;
        private System.Windows.Forms.PictureBox m_pictureTime04;
        private System.Windows.Forms.PictureBox m_pictureTime05;
        private System.Windows.Forms.PictureBox m_pictureTime06;
        private System.Windows.Forms.PictureBox m_pictureTime07;
        private System.Windows.Forms.PictureBox m_pictureTime08;
        private System.Windows.Forms.PictureBox m_pictureTime09;
        private System.Windows.Forms.PictureBox m_pictureTime10;
        private System.Windows.Forms.PictureBox m_pictureTime11;
        private System.Windows.Forms.PictureBox m_pictureTime12;
        private System.Windows.Forms.PictureBox m_pictureTime13;
        private System.Windows.Forms.PictureBox m_pictureTime14;
        private System.Windows.Forms.PictureBox m_pictureTime15;
        private System.Windows.Forms.PictureBox m_pictureTime16;
        private System.Windows.Forms.PictureBox m_pictureTime17;
        private System.Windows.Forms.PictureBox m_pictureTime18;
        private System.Windows.Forms.PictureBox m_pictureTime19;
        private System.Windows.Forms.PictureBox m_pictureTime20;
        private System.Windows.Forms.PictureBox m_pictureTime21;
        private System.Windows.Forms.PictureBox m_pictureTime22;
        private System.Windows.Forms.PictureBox m_pictureTime23;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView m_appointDateDataGridView;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView m_appointWeekDataGridView;
        private CustomComboBoxColumn m_columnTriggerFixedTimeWeek;
        private System.Windows.Forms.DataGridViewCheckBoxColumn m_columnTriggerFixedTimeEveryDay;
        private System.Windows.Forms.DataGridViewCheckBoxColumn m_columnTriggerFixedTimeMonday;
        private System.Windows.Forms.DataGridViewCheckBoxColumn m_columnTriggerFixedTimeTuesday;
        private System.Windows.Forms.DataGridViewCheckBoxColumn m_columnTriggerFixedTimeWednesday;
        private System.Windows.Forms.DataGridViewCheckBoxColumn m_columnTriggerFixedTimeThursday;
        private System.Windows.Forms.DataGridViewCheckBoxColumn m_columnTriggerFixedTimeFriday;
        private System.Windows.Forms.DataGridViewCheckBoxColumn m_columnTriggerFixedTimeSaturday;
        private System.Windows.Forms.DataGridViewCheckBoxColumn m_columnTriggerFixedTimeSunday;
        private System.Windows.Forms.Label m_fixedExplanation;
        private System.Windows.Forms.Panel m_panelPicture;
        private System.Windows.Forms.Panel m_panelLegend1;
        private System.Windows.Forms.PictureBox m_pictureLegend11;
        private System.Windows.Forms.Label m_labelLegend11;
        private System.Windows.Forms.PictureBox m_pictureLegend12;
        private System.Windows.Forms.Label m_labelLegend12;
        private System.Windows.Forms.Panel m_panelTime;
        private CustomComboBoxColumn m_columnJobTriggerFixedTimeTime;
        private CustomComboBoxColumn m_columnJobTriggerFixedTimeMinute;
        private CustomComboBoxColumn m_columnJobTriggerFixedTimeSecond;
        private GroupTitleLabel m_fixedTimeTitle;
        private CustomComboBoxColumn m_columnTriggerFixedTimeMonth;
        private CustomComboBoxColumn m_columnTriggerFixedTimeDay;
        #endregion

    }
}
