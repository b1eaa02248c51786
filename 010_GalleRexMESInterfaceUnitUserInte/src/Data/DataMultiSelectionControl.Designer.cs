using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data
{
    partial class DataMultiSelectionControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (m_dataHelper != null))
            {
                m_dataHelper.Dispose();
                m_dataHelper = null;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Required Component Designer Code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_dataMultiSelectTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_dataMultiSelectOutline = new System.Windows.Forms.Label();
            this.m_dataMultiSelectTree = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTreeView();
            this.m_reflectButton = new System.Windows.Forms.Button();
            this.m_closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_dataMultiSelectTitle
            // 
            this.m_dataMultiSelectTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_dataMultiSelectTitle.Location = new System.Drawing.Point(15, 15);
            this.m_dataMultiSelectTitle.Name = "m_dataMultiSelectTitle";
            this.m_dataMultiSelectTitle.Size = new System.Drawing.Size(420, 19);
            this.m_dataMultiSelectTitle.TabIndex = 0;
            this.m_dataMultiSelectTitle.Text = "DataMultiSelect";
            this.m_dataMultiSelectTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_dataMultiSelectOutline
            // 
            this.m_dataMultiSelectOutline.AutoSize = true;
            this.m_dataMultiSelectOutline.Location = new System.Drawing.Point(18, 45);
            this.m_dataMultiSelectOutline.Name = "m_dataMultiSelectOutline";
            this.m_dataMultiSelectOutline.Size = new System.Drawing.Size(122, 12);
            this.m_dataMultiSelectOutline.TabIndex = 0;
            this.m_dataMultiSelectOutline.Text = "DataMultiSelectOutline";
            // 
            // m_dataMultiSelectTree
            // 
            this.m_dataMultiSelectTree.CheckBoxes = true;
            this.m_dataMultiSelectTree.Location = new System.Drawing.Point(25, 80);
            this.m_dataMultiSelectTree.Name = "m_dataMultiSelectTree";
            this.m_dataMultiSelectTree.Size = new System.Drawing.Size(400, 300);
            this.m_dataMultiSelectTree.TabIndex = 1;
            this.m_dataMultiSelectTree.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.BeforeCheckDataMultiSelectTree);
            this.m_dataMultiSelectTree.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.AfterCheckDataMultiSelectTree);
            // 
            // m_reflectButton
            // 
            this.m_reflectButton.Location = new System.Drawing.Point(225, 395);
            this.m_reflectButton.Name = "m_reflectButton";
            this.m_reflectButton.Size = new System.Drawing.Size(100, 40);
            this.m_reflectButton.TabIndex = 2;
            this.m_reflectButton.Text = "Reflect";
            this.m_reflectButton.UseVisualStyleBackColor = true;
            this.m_reflectButton.Click += new System.EventHandler(this.ClickReflectButton);
            // 
            // m_closeButton
            // 
            this.m_closeButton.Location = new System.Drawing.Point(335, 395);
            this.m_closeButton.Name = "m_closeButton";
            this.m_closeButton.Size = new System.Drawing.Size(100, 40);
            this.m_closeButton.TabIndex = 3;
            this.m_closeButton.Text = "Close";
            this.m_closeButton.UseVisualStyleBackColor = true;
            this.m_closeButton.Click += new System.EventHandler(this.ClickCloseButton);
            // 
            // DataMultiSelectionControl
            // 
            this.Controls.Add(this.m_closeButton);
            this.Controls.Add(this.m_reflectButton);
            this.Controls.Add(this.m_dataMultiSelectTree);
            this.Controls.Add(this.m_dataMultiSelectOutline);
            this.Controls.Add(this.m_dataMultiSelectTitle);
            this.Name = "DataMultiSelectionControl";
            this.Size = new System.Drawing.Size(450, 450);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private GroupTitleLabel m_dataMultiSelectTitle;
        private Label m_dataMultiSelectOutline;
        private CustomTreeView m_dataMultiSelectTree;
        private Button m_reflectButton;
        private Button m_closeButton;
    }
}
