using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Import
{
    partial class ImportControl
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
			if (m_fontTargetReferenceChecked != null)
			{
				m_fontTargetReferenceChecked.Dispose();
				m_fontTargetReferenceChecked = null;
			}

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_panelSeparator = new System.Windows.Forms.Panel();
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_labelSection = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_labelCaption = new System.Windows.Forms.Label();
            this.m_labelTargetPath = new System.Windows.Forms.Label();
            this.m_textTargetPath = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_labelTarget = new System.Windows.Forms.Label();
            this.m_treeTarget = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTreeView();
            this.m_buttonAdd = new System.Windows.Forms.Button();
            this.m_buttonDelete = new System.Windows.Forms.Button();
            this.m_buttonDeleteAll = new System.Windows.Forms.Button();
            this.m_labelTargetUpdate = new System.Windows.Forms.Label();
            this.m_labelTargetAdd = new System.Windows.Forms.Label();
            this.m_labelResult = new System.Windows.Forms.Label();
            this.m_treeResult = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTreeView();
            this.SuspendLayout();
            // 
            // m_panelSeparator
            // 
            this.m_panelSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panelSeparator.Location = new System.Drawing.Point(10, 540);
            this.m_panelSeparator.Name = "m_panelSeparator";
            this.m_panelSeparator.Size = new System.Drawing.Size(780, 1);
            this.m_panelSeparator.TabIndex = 0;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(580, 550);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(100, 40);
            this.m_buttonOK.TabIndex = 7;
            this.m_buttonOK.Click += new System.EventHandler(ClickButtonOK);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.Location = new System.Drawing.Point(690, 550);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(100, 40);
            this.m_buttonCancel.TabIndex = 8;
            this.m_buttonCancel.Click += new System.EventHandler(ClickButtonCancel);
            // 
            // m_labelSection
            // 
            this.m_labelSection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelSection.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_labelSection.Location = new System.Drawing.Point(10, 10);
            this.m_labelSection.Name = "m_labelSection";
            this.m_labelSection.Size = new System.Drawing.Size(780, 20);
            this.m_labelSection.TabIndex = 0;
            this.m_labelSection.Text = "XXXXXXXX";
            this.m_labelSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelCaption
            // 
            this.m_labelCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelCaption.Location = new System.Drawing.Point(10, 40);
            this.m_labelCaption.Name = "m_labelCaption";
            this.m_labelCaption.Size = new System.Drawing.Size(780, 20);
            this.m_labelCaption.TabIndex = 0;
            this.m_labelCaption.Text = "XXXXXXXX";
            this.m_labelCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelTargetPath
            // 
            this.m_labelTargetPath.Location = new System.Drawing.Point(20, 70);
            this.m_labelTargetPath.Name = "m_labelTargetPath";
            this.m_labelTargetPath.Size = new System.Drawing.Size(400, 20);
            this.m_labelTargetPath.TabIndex = 0;
            this.m_labelTargetPath.Text = "XXXXXXXX";
            this.m_labelTargetPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_textTargetPath
            // 
            this.m_textTargetPath.Location = new System.Drawing.Point(20, 90);
            this.m_textTargetPath.Name = "m_textTargetPath";
            this.m_textTargetPath.ReadOnly = true;
            this.m_textTargetPath.Size = new System.Drawing.Size(440, 19);
            this.m_textTargetPath.TabIndex = 1;
            // 
            // m_labelTarget
            // 
            this.m_labelTarget.Location = new System.Drawing.Point(20, 120);
            this.m_labelTarget.Name = "m_labelTarget";
            this.m_labelTarget.Size = new System.Drawing.Size(220, 20);
            this.m_labelTarget.TabIndex = 0;
            this.m_labelTarget.Text = "XXXXXXXX";
            this.m_labelTarget.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_treeTarget
            // 
            this.m_treeTarget.CheckBoxes = true;
            this.m_treeTarget.HideSelection = true;
            this.m_treeTarget.Location = new System.Drawing.Point(20, 140);
            this.m_treeTarget.Name = "m_treeTarget";
            this.m_treeTarget.Size = new System.Drawing.Size(320, 380);
            this.m_treeTarget.TabIndex = 2;
            this.m_treeTarget.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(AfterCheckTreeTarget);
            this.m_treeTarget.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(AfterSelectTreeTarget);
            // 
            // m_buttonAdd
            // 
            this.m_buttonAdd.Image = Icons.ImportAdd_32;
            this.m_buttonAdd.Location = new System.Drawing.Point(380, 250);
            this.m_buttonAdd.Name = "m_buttonAdd";
            this.m_buttonAdd.Size = new System.Drawing.Size(40, 40);
            this.m_buttonAdd.TabIndex = 3;
            this.m_buttonAdd.Click += new System.EventHandler(ClickButtonAdd);
            // 
            // m_buttonDelete
            // 
            this.m_buttonDelete.Image = Icons.ImportDelete_32;
            this.m_buttonDelete.Location = new System.Drawing.Point(380, 310);
            this.m_buttonDelete.Name = "m_buttonDelete";
            this.m_buttonDelete.Size = new System.Drawing.Size(40, 40);
            this.m_buttonDelete.TabIndex = 4;
            this.m_buttonDelete.Click += new System.EventHandler(ClickButtonDelete);
            // 
            // m_buttonDeleteAll
            // 
            this.m_buttonDeleteAll.Image = Icons.ImportDeleteAll_32;
            this.m_buttonDeleteAll.Location = new System.Drawing.Point(380, 370);
            this.m_buttonDeleteAll.Name = "m_buttonDeleteAll";
            this.m_buttonDeleteAll.Size = new System.Drawing.Size(40, 40);
            this.m_buttonDeleteAll.TabIndex = 5;
            this.m_buttonDeleteAll.Click += new System.EventHandler(ClickButtonDeleteAll);
            // 
            // m_labelTargetUpdate
            // 
            this.m_labelTargetUpdate.Location = new System.Drawing.Point(350, 440);
            this.m_labelTargetUpdate.Name = "m_labelTargetUpdate";
            this.m_labelTargetUpdate.Size = new System.Drawing.Size(100, 20);
            this.m_labelTargetUpdate.TabIndex = 0;
            this.m_labelTargetUpdate.Text = "XXXXXXXX";
            this.m_labelTargetUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_labelTargetAdd
            // 
            this.m_labelTargetAdd.Location = new System.Drawing.Point(350, 470);
            this.m_labelTargetAdd.Name = "m_labelTargetAdd";
            this.m_labelTargetAdd.Size = new System.Drawing.Size(100, 20);
            this.m_labelTargetAdd.TabIndex = 0;
            this.m_labelTargetAdd.Text = "XXXXXXXX";
            this.m_labelTargetAdd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_labelResult
            // 
            this.m_labelResult.Location = new System.Drawing.Point(460, 120);
            this.m_labelResult.Name = "m_labelResult";
            this.m_labelResult.Size = new System.Drawing.Size(220, 20);
            this.m_labelResult.TabIndex = 0;
            this.m_labelResult.Text = "XXXXXXXX";
            this.m_labelResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_treeResult
            // 
            this.m_treeResult.HideSelection = true;
            this.m_treeResult.Location = new System.Drawing.Point(460, 140);
            this.m_treeResult.Name = "m_treeResult";
            this.m_treeResult.Size = new System.Drawing.Size(320, 380);
            this.m_treeResult.TabIndex = 6;
            // 
            // ImportControl
            // 
            this.Controls.Add(this.m_panelSeparator);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_labelSection);
            this.Controls.Add(this.m_labelCaption);
            this.Controls.Add(this.m_labelTargetPath);
            this.Controls.Add(this.m_textTargetPath);
            this.Controls.Add(this.m_labelTarget);
            this.Controls.Add(this.m_treeTarget);
            this.Controls.Add(this.m_buttonAdd);
            this.Controls.Add(this.m_buttonDelete);
            this.Controls.Add(this.m_buttonDeleteAll);
            this.Controls.Add(this.m_labelTargetUpdate);
            this.Controls.Add(this.m_labelTargetAdd);
            this.Controls.Add(this.m_labelResult);
            this.Controls.Add(this.m_treeResult);
            this.Name = "ImportControl";
            this.Size = new System.Drawing.Size(800, 600);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Panel m_panelSeparator;
        private System.Windows.Forms.Button m_buttonOK;
        private System.Windows.Forms.Button m_buttonCancel;
        private Common.GroupTitleLabel m_labelSection;
        private System.Windows.Forms.Label m_labelCaption;
        private System.Windows.Forms.Label m_labelTargetPath;
        private Common.CustomTextBox m_textTargetPath;
        private System.Windows.Forms.Label m_labelTarget;
        private Common.CustomTreeView m_treeTarget;
        private System.Windows.Forms.Button m_buttonAdd;
        private System.Windows.Forms.Button m_buttonDelete;
        private System.Windows.Forms.Button m_buttonDeleteAll;
        private System.Windows.Forms.Label m_labelTargetUpdate;
        private System.Windows.Forms.Label m_labelTargetAdd;
        private System.Windows.Forms.Label m_labelResult;
        private Common.CustomTreeView m_treeResult;
    }
}
