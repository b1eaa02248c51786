#pragma warning disable 1591

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    partial class ActionZeroNumberForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_actionZeroNumberControl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job.ActionZeroNumberControl();
            this.SuspendLayout();
            // 
            // m_actionZeroNumberControl
            // 
            this.m_actionZeroNumberControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_actionZeroNumberControl.Location = new System.Drawing.Point(0, 0);
            this.m_actionZeroNumberControl.Name = "m_actionZeroNumberControl";
            this.m_actionZeroNumberControl.Size = new System.Drawing.Size(800, 400);
            this.m_actionZeroNumberControl.TabIndex = 0;
            this.m_actionZeroNumberControl.PageClosed += new System.EventHandler(this.PageClosedActionZeroNumberControl);
            // 
            // ActionZeroNumberForm
            // 
            this.ClientSize = new System.Drawing.Size(800, 400);
            this.Controls.Add(this.m_actionZeroNumberControl);
            this.Name = "ActionZeroNumberForm";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingActionZeroNumberForm);
            this.Load += new System.EventHandler(this.LoadActionZeroNumberForm);
            this.Move += new System.EventHandler(this.MoveActionZeroNumberForm);
            this.Deactivate += new System.EventHandler(this.DeactivateActionZeroNumberForm);
            this.ResumeLayout(false);
        }

        #endregion

        private ActionZeroNumberControl m_actionZeroNumberControl;

    }
}
