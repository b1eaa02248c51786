namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose {
    using System;
    
    
    /// <summary>
    ///  [REQ : TC-E-U006-014]診断(診断画面の詳細失敗ログ情報UI).
    /// </summary>
    partial class DiagnoseDetailFailLogControl {
        
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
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
            this.m_panelDetailFailLog = new System.Windows.Forms.Panel();
            this.m_diagnoseDetailActionDBComControl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose.DiagnoseDetailActionDBComControl();
            this.m_closeButton = new System.Windows.Forms.Button();
            this.m_actionResultTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_panelSeparator = new System.Windows.Forms.Panel();
            this.m_actionResultOutline = new System.Windows.Forms.Label();
            this.m_panelDetailFailLog.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_panelDetailFailLog
            // 
            this.m_panelDetailFailLog.Controls.Add(this.m_diagnoseDetailActionDBComControl);
            this.m_panelDetailFailLog.Location = new System.Drawing.Point(0, 70);
            this.m_panelDetailFailLog.Name = "m_panelDetailFailLog";
            this.m_panelDetailFailLog.Size = new System.Drawing.Size(850, 360);
            this.m_panelDetailFailLog.TabIndex = 1;
            // 
            // m_diagnoseDetailActionDBComControl
            // 
            this.m_diagnoseDetailActionDBComControl.ActionID = ((ushort)(0));
            this.m_diagnoseDetailActionDBComControl.CommunicationType = ((ushort)(0));
            this.m_diagnoseDetailActionDBComControl.DetailDataSet = null;
            this.m_diagnoseDetailActionDBComControl.Location = new System.Drawing.Point(0, 0);
            this.m_diagnoseDetailActionDBComControl.Name = "m_diagnoseDetailActionDBComControl";
            this.m_diagnoseDetailActionDBComControl.Size = new System.Drawing.Size(850, 360);
            this.m_diagnoseDetailActionDBComControl.TabIndex = 0;
            // 
            // m_closeButton
            // 
            this.m_closeButton.Location = new System.Drawing.Point(740, 450);
            this.m_closeButton.Name = "m_closeButton";
            this.m_closeButton.Size = new System.Drawing.Size(100, 40);
            this.m_closeButton.TabIndex = 2;
            this.m_closeButton.Text = "Close";
            this.m_closeButton.UseVisualStyleBackColor = true;
            this.m_closeButton.Click += new System.EventHandler(this.ClickCloseButton);
            // 
            // m_actionResultTitle
            // 
            this.m_actionResultTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_actionResultTitle.Location = new System.Drawing.Point(15, 15);
            this.m_actionResultTitle.Name = "m_actionResultTitle";
            this.m_actionResultTitle.Size = new System.Drawing.Size(820, 19);
            this.m_actionResultTitle.TabIndex = 0;
            this.m_actionResultTitle.Text = "ActionResult";
            this.m_actionResultTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_panelSeparator
            // 
            this.m_panelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panelSeparator.Location = new System.Drawing.Point(10, 440);
            this.m_panelSeparator.Name = "m_panelSeparator";
            this.m_panelSeparator.Size = new System.Drawing.Size(830, 1);
            this.m_panelSeparator.TabIndex = 0;
            // 
            // m_actionResultOutline
            // 
            this.m_actionResultOutline.AutoSize = true;
            this.m_actionResultOutline.Location = new System.Drawing.Point(15, 45);
            this.m_actionResultOutline.Name = "m_actionResultOutline";
            this.m_actionResultOutline.Size = new System.Drawing.Size(107, 12);
            this.m_actionResultOutline.TabIndex = 0;
            this.m_actionResultOutline.Text = "ActionResultOutline";
            // 
            // DiagnoseDetailFailLogControl
            // 
            this.Controls.Add(this.m_actionResultOutline);
            this.Controls.Add(this.m_panelSeparator);
            this.Controls.Add(this.m_actionResultTitle);
            this.Controls.Add(this.m_closeButton);
            this.Controls.Add(this.m_panelDetailFailLog);
            this.Name = "DiagnoseDetailFailLogControl";
            this.Size = new System.Drawing.Size(850, 500);
            this.m_panelDetailFailLog.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// UI表示領域のパネル
        /// </summary>
        private System.Windows.Forms.Panel m_panelDetailFailLog;

        /// <summary>
        /// Close ボタン
        /// </summary>
        private System.Windows.Forms.Button m_closeButton;

        /// <summary>
        /// 結果区切り線を表示するためのパネル
        /// </summary>
        private System.Windows.Forms.Panel m_panelSeparator;
        
        /// <summary>
        /// 詳細ログ参照画面アクション情報表示部のユーザコントロール
        /// </summary>
        private DiagnoseDetailActionDBComControl m_diagnoseDetailActionDBComControl;
        
        /// <summary>
        /// 結果見出しの表示ラベル
        /// </summary>
        private Common.GroupTitleLabel m_actionResultTitle;
        
        /// <summary>
        /// 結果リスト概要の表示ラベル
        /// </summary>
        private System.Windows.Forms.Label m_actionResultOutline;

    }
}
