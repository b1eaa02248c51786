using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// JOB構成画面コントローラクラス
    /// </summary>
    public partial class JobCompositionControl : PageControl
    {
        #region プロパティ
        /// <summary>
        /// JOB情報
        /// </summary>
        public JobInfomation Infomation { get; set; }

        /// <summary>
        /// コントロール情報
        /// </summary>
        /// <value>コントロール情報</value>
        public List<ControlField> ControlField
        {
            set
            {
                // 追加(共通コントロールは除外)
                m_control.AddRange(value);
            }
        }

        /// <summary>
        /// 状態
        /// </summary>
        public JobSettingState SettingState { private get; set; }
        #endregion

        #region デリゲート/イベント
        /// <summary>
        /// 表示/非表示バルーン切り替えイベントハンドラー
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        public delegate void SwitchShowBalloonJobSettingControlEventHandler(object sender, EventArgs e);

        /// <summary>
        /// バルーン切り替わりイベント
        /// </summary>
        public event SwitchShowBalloonJobSettingControlEventHandler SwitchShowBalloonJobSettingControl;

        /// <summary>
        /// バルーン非表示イベントハンドラー
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        public delegate void HideBalloonJobSettingControlEventHandler(object sender, EventArgs e);

        /// <summary>
        /// バルーン非表示切り替わりイベント
        /// </summary>
        public event HideBalloonJobSettingControlEventHandler HideBalloonJobSettingControl;
        #endregion

        #region フィールド
        /// <summary>
        /// DataSet
        /// </summary>
        private DataSet m_dataSet;

        /// <summary>
        /// 初回起動フラグ
        /// </summary>
        private bool m_firstFlag;

        /// <summary>
        /// ProcessCheckBox変更無視フラグ(事前・事後)
        /// </summary>
        private bool m_ignorePreFlag;
        private bool m_ignorePostFlag;

        /// <summary>
        /// 編集されたかフラグ
        /// </summary>
        private bool m_editing;
        #endregion

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用しているリソースの解放
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true。破棄しない場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_jobConstructOutline = new System.Windows.Forms.Label();
            this.m_jobConstruct = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_extendPanel = new System.Windows.Forms.Panel();
            this.m_jobConstructExplanationExtend2 = new System.Windows.Forms.Label();
            this.m_mesInterfaceUnitExtend2 = new System.Windows.Forms.Label();
            this.m_accessSeverExtend2 = new System.Windows.Forms.Label();
            this.m_mesInterfaceUnitExtend1 = new System.Windows.Forms.Label();
            this.m_jobConstructExplanationExtend1 = new System.Windows.Forms.Label();
            this.m_dbComExtend = new System.Windows.Forms.Label();
            this.m_accessSeverExtend1 = new System.Windows.Forms.Label();
            this.m_programRun = new System.Windows.Forms.Label();
            this.m_postProcessExtend = new System.Windows.Forms.Label();
            this.m_mainActionExtend = new System.Windows.Forms.Label();
            this.m_preProcessExtend = new System.Windows.Forms.Label();
            this.m_accessDeviceExtend = new System.Windows.Forms.Label();
            this.m_toriggerConditionExtend = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.m_basePanel = new System.Windows.Forms.Panel();
            this.m_jobConstructExplanationBase2 = new System.Windows.Forms.Label();
            this.m_jobConstructExplanationBase1 = new System.Windows.Forms.Label();
            this.m_accessSeverBase = new System.Windows.Forms.Label();
            this.m_mesInterfaceUnitBase = new System.Windows.Forms.Label();
            this.m_accessDeviceBase = new System.Windows.Forms.Label();
            this.m_dbComBase = new System.Windows.Forms.Label();
            this.m_ｍainActionBase = new System.Windows.Forms.Label();
            this.m_toriggerConditionBase = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.m_jobExtendActionPanel = new System.Windows.Forms.Panel();
            this.m_preProcessAndPostProcessSetupNumberTitle = new GroupTitleLabel();
            this.m_postProcessLimitMax = new CustomTextBox();
            this.m_preProcessLimitMax = new CustomTextBox();
            this.m_usePostProcess = new CustomCheckBox();
            this.m_usePreProcess = new CustomCheckBox();
            this.m_jobExtendActionOutline = new System.Windows.Forms.Label();
            this.m_postPiece = new System.Windows.Forms.Label();
            this.m_postMax = new System.Windows.Forms.Label();
            this.m_postProcessLimit = new System.Windows.Forms.Label();
            this.m_postProcess = new System.Windows.Forms.Label();
            this.m_prePiece = new System.Windows.Forms.Label();
            this.m_preMax = new System.Windows.Forms.Label();
            this.m_preProcessLimit = new System.Windows.Forms.Label();
            this.m_preProcess = new System.Windows.Forms.Label();
            this.m_jobConstructComboBox = new CustomComboBox();
            this.m_compositionTitle = new GroupTitleLabel();
            this.m_toolTipPreProcessLimitMax = new System.Windows.Forms.ToolTip(this.components);
            this.m_toolTipPostProcessLimitMax = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.m_extendPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.m_basePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.m_jobExtendActionPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_jobConstructOutline
            // 
            this.m_jobConstructOutline.Location = new System.Drawing.Point(10, 30);
            this.m_jobConstructOutline.Name = "m_jobConstructOutline";
            this.m_jobConstructOutline.Size = new System.Drawing.Size(810, 20);
            this.m_jobConstructOutline.TabIndex = 0;
            this.m_jobConstructOutline.Text = "JobConstructOutline";
            // 
            // m_jobConstruct
            // 
            this.m_jobConstruct.AutoSize = true;
            this.m_jobConstruct.Location = new System.Drawing.Point(60, 60);
            this.m_jobConstruct.Name = "m_jobConstruct";
            this.m_jobConstruct.Size = new System.Drawing.Size(74, 12);
            this.m_jobConstruct.TabIndex = 0;
            this.m_jobConstruct.Text = "JobConstruct";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.m_basePanel);
            this.panel1.Controls.Add(this.m_extendPanel);
            this.panel1.Location = new System.Drawing.Point(65, 90);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(700, 180);
            this.panel1.TabIndex = 3;
            // 
            // m_extendPanel
            // 
            this.m_extendPanel.Controls.Add(this.m_jobConstructExplanationExtend2);
            this.m_extendPanel.Controls.Add(this.m_mesInterfaceUnitExtend2);
            this.m_extendPanel.Controls.Add(this.m_accessSeverExtend2);
            this.m_extendPanel.Controls.Add(this.m_mesInterfaceUnitExtend1);
            this.m_extendPanel.Controls.Add(this.m_jobConstructExplanationExtend1);
            this.m_extendPanel.Controls.Add(this.m_dbComExtend);
            this.m_extendPanel.Controls.Add(this.m_accessSeverExtend1);
            this.m_extendPanel.Controls.Add(this.m_programRun);
            this.m_extendPanel.Controls.Add(this.m_postProcessExtend);
            this.m_extendPanel.Controls.Add(this.m_mainActionExtend);
            this.m_extendPanel.Controls.Add(this.m_preProcessExtend);
            this.m_extendPanel.Controls.Add(this.m_accessDeviceExtend);
            this.m_extendPanel.Controls.Add(this.m_toriggerConditionExtend);
            this.m_extendPanel.Controls.Add(this.pictureBox2);
            this.m_extendPanel.Location = new System.Drawing.Point(0, 0);
            this.m_extendPanel.Name = "m_extendPanel";
            this.m_extendPanel.Size = new System.Drawing.Size(700, 175);
            this.m_extendPanel.TabIndex = 13;
            // 
            // m_jobConstructExplanationExtend2
            // 
            this.m_jobConstructExplanationExtend2.AutoSize = true;
            this.m_jobConstructExplanationExtend2.ForeColor = System.Drawing.Color.RoyalBlue;
            this.m_jobConstructExplanationExtend2.Location = new System.Drawing.Point(10, 20);
            this.m_jobConstructExplanationExtend2.Name = "m_jobConstructExplanationExtend2";
            this.m_jobConstructExplanationExtend2.Size = new System.Drawing.Size(139, 12);
            this.m_jobConstructExplanationExtend2.TabIndex = 0;
            this.m_jobConstructExplanationExtend2.Text = "JobConstructExplanation2";
            // 
            // m_mesInterfaceUnitExtend2
            // 
            this.m_mesInterfaceUnitExtend2.Location = new System.Drawing.Point(575, 145);
            this.m_mesInterfaceUnitExtend2.Name = "m_mesInterfaceUnitExtend2";
            this.m_mesInterfaceUnitExtend2.Size = new System.Drawing.Size(100, 22);
            this.m_mesInterfaceUnitExtend2.TabIndex = 0;
            this.m_mesInterfaceUnitExtend2.Text = "MES\r\nInterfaceUnit";
            this.m_mesInterfaceUnitExtend2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_accessSeverExtend2
            // 
            this.m_accessSeverExtend2.Location = new System.Drawing.Point(437, 145);
            this.m_accessSeverExtend2.Name = "m_accessSeverExtend2";
            this.m_accessSeverExtend2.Size = new System.Drawing.Size(88, 11);
            this.m_accessSeverExtend2.TabIndex = 0;
            this.m_accessSeverExtend2.Text = "AccessSever";
            this.m_accessSeverExtend2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_mesInterfaceUnitExtend1
            // 
            this.m_mesInterfaceUnitExtend1.Location = new System.Drawing.Point(317, 145);
            this.m_mesInterfaceUnitExtend1.Name = "m_mesInterfaceUnitExtend1";
            this.m_mesInterfaceUnitExtend1.Size = new System.Drawing.Size(100, 22);
            this.m_mesInterfaceUnitExtend1.TabIndex = 0;
            this.m_mesInterfaceUnitExtend1.Text = "MES\r\nInterfaceUnit";
            this.m_mesInterfaceUnitExtend1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_jobConstructExplanationExtend1
            // 
            this.m_jobConstructExplanationExtend1.AutoSize = true;
            this.m_jobConstructExplanationExtend1.ForeColor = System.Drawing.Color.RoyalBlue;
            this.m_jobConstructExplanationExtend1.Location = new System.Drawing.Point(10, 5);
            this.m_jobConstructExplanationExtend1.Name = "m_jobConstructExplanationExtend1";
            this.m_jobConstructExplanationExtend1.Size = new System.Drawing.Size(139, 12);
            this.m_jobConstructExplanationExtend1.TabIndex = 0;
            this.m_jobConstructExplanationExtend1.Text = "JobConstructExplanation1";
            // 
            // m_dbComExtend
            // 
            this.m_dbComExtend.Location = new System.Drawing.Point(315, 65);
            this.m_dbComExtend.Name = "m_dbComExtend";
            this.m_dbComExtend.Size = new System.Drawing.Size(215, 11);
            this.m_dbComExtend.TabIndex = 0;
            this.m_dbComExtend.Text = "DBCom etc.";
            this.m_dbComExtend.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_accessSeverExtend1
            // 
            this.m_accessSeverExtend1.Location = new System.Drawing.Point(163, 145);
            this.m_accessSeverExtend1.Name = "m_accessSeverExtend1";
            this.m_accessSeverExtend1.Size = new System.Drawing.Size(110, 11);
            this.m_accessSeverExtend1.TabIndex = 0;
            this.m_accessSeverExtend1.Text = "AccessSever";
            this.m_accessSeverExtend1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_programRun
            // 
            this.m_programRun.Location = new System.Drawing.Point(163, 57);
            this.m_programRun.Name = "m_programRun";
            this.m_programRun.Size = new System.Drawing.Size(110, 22);
            this.m_programRun.TabIndex = 0;
            this.m_programRun.Text = "ProgramRun etc.";
            this.m_programRun.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_postProcessExtend
            // 
            this.m_postProcessExtend.Location = new System.Drawing.Point(573, 45);
            this.m_postProcessExtend.Name = "m_postProcessExtend";
            this.m_postProcessExtend.Size = new System.Drawing.Size(110, 12);
            this.m_postProcessExtend.TabIndex = 0;
            this.m_postProcessExtend.Text = "PostProcess";
            this.m_postProcessExtend.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_mainActionExtend
            // 
            this.m_mainActionExtend.Location = new System.Drawing.Point(315, 45);
            this.m_mainActionExtend.Name = "m_mainActionExtend";
            this.m_mainActionExtend.Size = new System.Drawing.Size(215, 12);
            this.m_mainActionExtend.TabIndex = 0;
            this.m_mainActionExtend.Text = "MainProcess";
            this.m_mainActionExtend.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_preProcessExtend
            // 
            this.m_preProcessExtend.Location = new System.Drawing.Point(163, 45);
            this.m_preProcessExtend.Name = "m_preProcessExtend";
            this.m_preProcessExtend.Size = new System.Drawing.Size(110, 12);
            this.m_preProcessExtend.TabIndex = 0;
            this.m_preProcessExtend.Text = "PreProcess";
            this.m_preProcessExtend.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_accessDeviceExtend
            // 
            this.m_accessDeviceExtend.Location = new System.Drawing.Point(13, 145);
            this.m_accessDeviceExtend.Name = "m_accessDeviceExtend";
            this.m_accessDeviceExtend.Size = new System.Drawing.Size(105, 11);
            this.m_accessDeviceExtend.TabIndex = 0;
            this.m_accessDeviceExtend.Text = "AccessDevice";
            this.m_accessDeviceExtend.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_toriggerConditionExtend
            // 
            this.m_toriggerConditionExtend.Location = new System.Drawing.Point(13, 45);
            this.m_toriggerConditionExtend.Name = "m_toriggerConditionExtend";
            this.m_toriggerConditionExtend.Size = new System.Drawing.Size(105, 12);
            this.m_toriggerConditionExtend.TabIndex = 0;
            this.m_toriggerConditionExtend.Text = "ToriggerCondition";
            this.m_toriggerConditionExtend.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.JobExtend;
            this.pictureBox2.Location = new System.Drawing.Point(10, 50);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(687, 121);
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // m_basePanel
            // 
            this.m_basePanel.Controls.Add(this.m_jobConstructExplanationBase2);
            this.m_basePanel.Controls.Add(this.m_jobConstructExplanationBase1);
            this.m_basePanel.Controls.Add(this.m_accessSeverBase);
            this.m_basePanel.Controls.Add(this.m_mesInterfaceUnitBase);
            this.m_basePanel.Controls.Add(this.m_accessDeviceBase);
            this.m_basePanel.Controls.Add(this.m_dbComBase);
            this.m_basePanel.Controls.Add(this.m_ｍainActionBase);
            this.m_basePanel.Controls.Add(this.m_toriggerConditionBase);
            this.m_basePanel.Controls.Add(this.pictureBox1);
            this.m_basePanel.Location = new System.Drawing.Point(0, 0);
            this.m_basePanel.Name = "m_basePanel";
            this.m_basePanel.Size = new System.Drawing.Size(700, 175);
            this.m_basePanel.TabIndex = 0;
            // 
            // m_jobConstructExplanationBase2
            // 
            this.m_jobConstructExplanationBase2.AutoSize = true;
            this.m_jobConstructExplanationBase2.ForeColor = System.Drawing.Color.RoyalBlue;
            this.m_jobConstructExplanationBase2.Location = new System.Drawing.Point(10, 20);
            this.m_jobConstructExplanationBase2.Name = "m_jobConstructExplanationBase2";
            this.m_jobConstructExplanationBase2.Size = new System.Drawing.Size(139, 12);
            this.m_jobConstructExplanationBase2.TabIndex = 0;
            this.m_jobConstructExplanationBase2.Text = "JobConstructExplanation2";
            // 
            // m_jobConstructExplanationBase1
            // 
            this.m_jobConstructExplanationBase1.AutoSize = true;
            this.m_jobConstructExplanationBase1.ForeColor = System.Drawing.Color.RoyalBlue;
            this.m_jobConstructExplanationBase1.Location = new System.Drawing.Point(10, 5);
            this.m_jobConstructExplanationBase1.Name = "m_jobConstructExplanationBase1";
            this.m_jobConstructExplanationBase1.Size = new System.Drawing.Size(139, 12);
            this.m_jobConstructExplanationBase1.TabIndex = 0;
            this.m_jobConstructExplanationBase1.Text = "JobConstructExplanation1";
            // 
            // m_accessSeverBase
            // 
            this.m_accessSeverBase.Location = new System.Drawing.Point(439, 145);
            this.m_accessSeverBase.Name = "m_accessSeverBase";
            this.m_accessSeverBase.Size = new System.Drawing.Size(80, 11);
            this.m_accessSeverBase.TabIndex = 0;
            this.m_accessSeverBase.Text = "AccessSever";
            this.m_accessSeverBase.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_mesInterfaceUnitBase
            // 
            this.m_mesInterfaceUnitBase.Location = new System.Drawing.Point(318, 145);
            this.m_mesInterfaceUnitBase.Name = "m_mesInterfaceUnitBase";
            this.m_mesInterfaceUnitBase.Size = new System.Drawing.Size(100, 22);
            this.m_mesInterfaceUnitBase.TabIndex = 0;
            this.m_mesInterfaceUnitBase.Text = "MES\r\nInterfaceUnit";
            this.m_mesInterfaceUnitBase.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_accessDeviceBase
            // 
            this.m_accessDeviceBase.Location = new System.Drawing.Point(163, 145);
            this.m_accessDeviceBase.Name = "m_accessDeviceBase";
            this.m_accessDeviceBase.Size = new System.Drawing.Size(100, 11);
            this.m_accessDeviceBase.TabIndex = 0;
            this.m_accessDeviceBase.Text = "AccessDevice";
            this.m_accessDeviceBase.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_dbComBase
            // 
            this.m_dbComBase.Location = new System.Drawing.Point(313, 66);
            this.m_dbComBase.Name = "m_dbComBase";
            this.m_dbComBase.Size = new System.Drawing.Size(213, 11);
            this.m_dbComBase.TabIndex = 0;
            this.m_dbComBase.Text = "DBCom etc.";
            this.m_dbComBase.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_ｍainActionBase
            // 
            this.m_ｍainActionBase.Location = new System.Drawing.Point(313, 45);
            this.m_ｍainActionBase.Name = "m_ｍainActionBase";
            this.m_ｍainActionBase.Size = new System.Drawing.Size(223, 12);
            this.m_ｍainActionBase.TabIndex = 0;
            this.m_ｍainActionBase.Text = "MainProcess";
            this.m_ｍainActionBase.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_toriggerConditionBase
            // 
            this.m_toriggerConditionBase.Location = new System.Drawing.Point(163, 45);
            this.m_toriggerConditionBase.Name = "m_toriggerConditionBase";
            this.m_toriggerConditionBase.Size = new System.Drawing.Size(100, 12);
            this.m_toriggerConditionBase.TabIndex = 0;
            this.m_toriggerConditionBase.Text = "ToriggerCondition";
            this.m_toriggerConditionBase.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.JobBase;
            this.pictureBox1.Location = new System.Drawing.Point(160, 50);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(378, 121);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // m_jobExtendActionPanel
            // 
            this.m_jobExtendActionPanel.Controls.Add(this.m_preProcessAndPostProcessSetupNumberTitle);
            this.m_jobExtendActionPanel.Controls.Add(this.m_postProcessLimitMax);
            this.m_jobExtendActionPanel.Controls.Add(this.m_preProcessLimitMax);
            this.m_jobExtendActionPanel.Controls.Add(this.m_usePostProcess);
            this.m_jobExtendActionPanel.Controls.Add(this.m_usePreProcess);
            this.m_jobExtendActionPanel.Controls.Add(this.m_jobExtendActionOutline);
            this.m_jobExtendActionPanel.Controls.Add(this.m_postPiece);
            this.m_jobExtendActionPanel.Controls.Add(this.m_postMax);
            this.m_jobExtendActionPanel.Controls.Add(this.m_postProcessLimit);
            this.m_jobExtendActionPanel.Controls.Add(this.m_postProcess);
            this.m_jobExtendActionPanel.Controls.Add(this.m_prePiece);
            this.m_jobExtendActionPanel.Controls.Add(this.m_preMax);
            this.m_jobExtendActionPanel.Controls.Add(this.m_preProcessLimit);
            this.m_jobExtendActionPanel.Controls.Add(this.m_preProcess);
            this.m_jobExtendActionPanel.Location = new System.Drawing.Point(0, 285);
            this.m_jobExtendActionPanel.Name = "m_jobExtendActionPanel";
            this.m_jobExtendActionPanel.Size = new System.Drawing.Size(830, 124);
            this.m_jobExtendActionPanel.TabIndex = 4;
            // 
            // m_preProcessAndPostProcessSetupNumberTitle
            // 
            this.m_preProcessAndPostProcessSetupNumberTitle.GroupTitleKind = GroupTitleKind.Necessary;
            this.m_preProcessAndPostProcessSetupNumberTitle.Location = new System.Drawing.Point(10, 0);
            this.m_preProcessAndPostProcessSetupNumberTitle.Name = "m_preProcessAndPostProcessSetupNumberTitle";
            this.m_preProcessAndPostProcessSetupNumberTitle.Size = new System.Drawing.Size(810, 20);
            this.m_preProcessAndPostProcessSetupNumberTitle.TabIndex = 0;
            this.m_preProcessAndPostProcessSetupNumberTitle.Text = "PreProcess And PostProcess Setup Number";
            this.m_preProcessAndPostProcessSetupNumberTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_postProcessLimitMax
            // 
            this.m_postProcessLimitMax.Location = new System.Drawing.Point(522, 87);
            this.m_postProcessLimitMax.Name = "m_postProcessLimitMax";
            this.m_postProcessLimitMax.Size = new System.Drawing.Size(47, 19);
            this.m_postProcessLimitMax.TabIndex = 4;
            this.m_postProcessLimitMax.TextChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler(this.TextChangingPostProcessLimitMax);
            this.m_postProcessLimitMax.TextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler(this.TextValidatingPostProcessLimitMax);
            // 
            // m_preProcessLimitMax
            // 
            this.m_preProcessLimitMax.Location = new System.Drawing.Point(522, 58);
            this.m_preProcessLimitMax.Name = "m_preProcessLimitMax";
            this.m_preProcessLimitMax.Size = new System.Drawing.Size(47, 19);
            this.m_preProcessLimitMax.TabIndex = 2;
            this.m_preProcessLimitMax.TextChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler(this.TextChangingPreProcessLimitMax);
            this.m_preProcessLimitMax.TextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler(this.TextValidatingPreProcessLimitMax);
            // 
            // m_usePostProcess
            // 
            this.m_usePostProcess.AutoSize = true;
            this.m_usePostProcess.Checked = true;
            this.m_usePostProcess.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_usePostProcess.Location = new System.Drawing.Point(190, 89);
            this.m_usePostProcess.Name = "m_usePostProcess";
            this.m_usePostProcess.Size = new System.Drawing.Size(108, 16);
            this.m_usePostProcess.TabIndex = 3;
            this.m_usePostProcess.Text = "UsePostProcess";
            this.m_usePostProcess.UseVisualStyleBackColor = true;
            this.m_usePostProcess.CheckedChanged += new System.EventHandler(this.ChangePostProcessCheck);
            // 
            // m_usePreProcess
            // 
            this.m_usePreProcess.AutoSize = true;
            this.m_usePreProcess.Checked = true;
            this.m_usePreProcess.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_usePreProcess.Location = new System.Drawing.Point(190, 59);
            this.m_usePreProcess.Name = "m_usePreProcess";
            this.m_usePreProcess.Size = new System.Drawing.Size(102, 16);
            this.m_usePreProcess.TabIndex = 1;
            this.m_usePreProcess.Text = "UsePreProcess";
            this.m_usePreProcess.UseVisualStyleBackColor = true;
            this.m_usePreProcess.CheckedChanged += new System.EventHandler(this.ChangePreProcessCheck);
            // 
            // m_jobExtendActionOutline
            // 
            this.m_jobExtendActionOutline.Location = new System.Drawing.Point(10, 28);
            this.m_jobExtendActionOutline.Name = "m_jobExtendActionOutline";
            this.m_jobExtendActionOutline.Size = new System.Drawing.Size(810, 24);
            this.m_jobExtendActionOutline.TabIndex = 0;
            this.m_jobExtendActionOutline.Text = "JobExtendActionOutline";
            this.m_jobExtendActionOutline.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_postPiece
            // 
            this.m_postPiece.AutoSize = true;
            this.m_postPiece.Location = new System.Drawing.Point(575, 90);
            this.m_postPiece.Name = "m_postPiece";
            this.m_postPiece.Size = new System.Drawing.Size(33, 12);
            this.m_postPiece.TabIndex = 0;
            this.m_postPiece.Text = "Piece";
            // 
            // m_postMax
            // 
            this.m_postMax.AutoSize = true;
            this.m_postMax.Location = new System.Drawing.Point(469, 90);
            this.m_postMax.Name = "m_postMax";
            this.m_postMax.Size = new System.Drawing.Size(26, 12);
            this.m_postMax.TabIndex = 0;
            this.m_postMax.Text = "Max";
            // 
            // m_postProcessLimit
            // 
            this.m_postProcessLimit.AutoSize = true;
            this.m_postProcessLimit.Location = new System.Drawing.Point(280, 90);
            this.m_postProcessLimit.Name = "m_postProcessLimit";
            this.m_postProcessLimit.Size = new System.Drawing.Size(94, 12);
            this.m_postProcessLimit.TabIndex = 0;
            this.m_postProcessLimit.Text = "PostProcessLimit";
            // 
            // m_postProcess
            // 
            this.m_postProcess.AutoSize = true;
            this.m_postProcess.Location = new System.Drawing.Point(60, 90);
            this.m_postProcess.Name = "m_postProcess";
            this.m_postProcess.Size = new System.Drawing.Size(69, 12);
            this.m_postProcess.TabIndex = 0;
            this.m_postProcess.Text = "PostProcess";
            // 
            // m_prePiece
            // 
            this.m_prePiece.AutoSize = true;
            this.m_prePiece.Location = new System.Drawing.Point(575, 61);
            this.m_prePiece.Name = "m_prePiece";
            this.m_prePiece.Size = new System.Drawing.Size(33, 12);
            this.m_prePiece.TabIndex = 0;
            this.m_prePiece.Text = "Piece";
            // 
            // m_preMax
            // 
            this.m_preMax.AutoSize = true;
            this.m_preMax.Location = new System.Drawing.Point(469, 60);
            this.m_preMax.Name = "m_preMax";
            this.m_preMax.Size = new System.Drawing.Size(26, 12);
            this.m_preMax.TabIndex = 0;
            this.m_preMax.Text = "Max";
            // 
            // m_preProcessLimit
            // 
            this.m_preProcessLimit.AutoSize = true;
            this.m_preProcessLimit.Location = new System.Drawing.Point(280, 60);
            this.m_preProcessLimit.Name = "m_preProcessLimit";
            this.m_preProcessLimit.Size = new System.Drawing.Size(88, 12);
            this.m_preProcessLimit.TabIndex = 0;
            this.m_preProcessLimit.Text = "PreProcessLimit";
            // 
            // m_preProcess
            // 
            this.m_preProcess.AutoSize = true;
            this.m_preProcess.Location = new System.Drawing.Point(60, 60);
            this.m_preProcess.Name = "m_preProcess";
            this.m_preProcess.Size = new System.Drawing.Size(63, 12);
            this.m_preProcess.TabIndex = 0;
            this.m_preProcess.Text = "PreProcess";
            // 
            // m_jobConstructComboBox
            // 
            this.m_jobConstructComboBox.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.m_jobConstructComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_jobConstructComboBox.FormattingEnabled = true;
            this.m_jobConstructComboBox.Location = new System.Drawing.Point(190, 56);
            this.m_jobConstructComboBox.Name = "m_jobConstructComboBox";
            this.m_jobConstructComboBox.Size = new System.Drawing.Size(160, 20);
            this.m_jobConstructComboBox.TabIndex = 1;
            this.m_jobConstructComboBox.SelectionChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox.SelectionChangingEventHandler(this.ChangeJobConstruct);
            // 
            // m_compositionTitle
            // 
            this.m_compositionTitle.GroupTitleKind = GroupTitleKind.Necessary;
            this.m_compositionTitle.Location = new System.Drawing.Point(10, 0);
            this.m_compositionTitle.Name = "m_compositionTitle";
            this.m_compositionTitle.Size = new System.Drawing.Size(810, 20);
            this.m_compositionTitle.TabIndex = 0;
            this.m_compositionTitle.Text = "Composition";
            this.m_compositionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_toolTipPreProcessLimitMax
            // 
            this.m_toolTipPreProcessLimitMax.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_toolTipPreProcessLimitMax.IsBalloon = true;
            this.m_toolTipPreProcessLimitMax.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // m_toolTipPostProcessLimitMax
            // 
            this.m_toolTipPostProcessLimitMax.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_toolTipPostProcessLimitMax.IsBalloon = true;
            this.m_toolTipPostProcessLimitMax.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // JobCompositionControl
            // 
            this.Controls.Add(this.m_compositionTitle);
            this.Controls.Add(this.m_jobConstructComboBox);
            this.Controls.Add(this.m_jobExtendActionPanel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.m_jobConstruct);
            this.Controls.Add(this.m_jobConstructOutline);
            this.Name = "JobCompositionControl";
            this.Size = new System.Drawing.Size(830, 480);
            this.panel1.ResumeLayout(false);
            this.m_extendPanel.ResumeLayout(false);
            this.m_extendPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.m_basePanel.ResumeLayout(false);
            this.m_basePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.m_jobExtendActionPanel.ResumeLayout(false);
            this.m_jobExtendActionPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// 構成
        /// </summary>
        private Label m_jobConstructOutline;
        private Label m_jobConstruct;

        /// <summary>
        /// 基本
        /// </summary>
        private Panel panel1;

        private Panel m_jobExtendActionPanel;

        /// <summary>
        /// ポストプロセス
        /// </summary>
        private Label m_postPiece;
        private Label m_postMax;
        private Label m_postProcessLimit;
        private Label m_postProcess;
        private CustomTextBox m_postProcessLimitMax;
        private Label m_prePiece;
        private Label m_preMax;
        private Label m_preProcessLimit;
        private Label m_preProcess;
        private Label m_jobConstructExplanationExtend2;
        private Label m_jobConstructExplanationExtend1;
        private Label m_jobExtendActionOutline;

        private PictureBox pictureBox1;
        private Panel m_basePanel;
        private Label m_accessSeverBase;
        private Label m_mesInterfaceUnitBase;
        private Label m_accessDeviceBase;
        private Label m_dbComBase;
        private Label m_ｍainActionBase;
        private Label m_toriggerConditionBase;

        private Panel m_extendPanel;
        private Label m_programRun;
        private Label m_postProcessExtend;
        private Label m_mainActionExtend;
        private Label m_preProcessExtend;
        private Label m_accessDeviceExtend;
        private Label m_toriggerConditionExtend;
        private PictureBox pictureBox2;
        private Label m_accessSeverExtend1;
        private Label m_mesInterfaceUnitExtend2;
        private Label m_accessSeverExtend2;
        private Label m_mesInterfaceUnitExtend1;
        private Label m_dbComExtend;
        private CustomCheckBox m_usePostProcess;
        private CustomCheckBox m_usePreProcess;
        private CustomTextBox m_preProcessLimitMax;
        private CustomComboBox m_jobConstructComboBox;
        private Label m_jobConstructExplanationBase2;
        private Label m_jobConstructExplanationBase1;
        private GroupTitleLabel m_compositionTitle;
        private GroupTitleLabel m_preProcessAndPostProcessSetupNumberTitle;
        private ToolTip m_toolTipPreProcessLimitMax;
        private ToolTip m_toolTipPostProcessLimitMax;
    }
}
