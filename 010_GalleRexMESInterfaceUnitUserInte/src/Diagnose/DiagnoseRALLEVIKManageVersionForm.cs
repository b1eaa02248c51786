/*
 * Shows one version-management control in a fixed-size 450x280 dialog. The caller hands a data row
 * to the control through the write-only RALLEVIKRow property. On Load the form applies texts from
 * two resource sets and calls EnterPage(null) on the control, so a row set before the form is
 * shown is already in place when that call runs. When the control raises PageClosed, the form
 * closes itself, and Esc is routed to the control's cancel button.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
	/// <summary>
	/// OPD管理画面フォームクラス
	/// </summary>
	public class DiagnoseRALLEVIKManageVersionForm : DialogForm
	{
		#region 初期化

		/// <summary>
		/// 構造体 
		/// </summary>
		private System.ComponentModel.IContainer components;

        /// <summary>
        /// OPD管理コントロール
        /// </summary>
        private DiagnoseRALLEVIKManageVersionControl m_RALLEVIKManageVersionControl;

		/// <summary>
		/// オブジェクトを解放します。 
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合 true。アンマネージ リソースのみを破棄する場合、false。</param>
		protected override void Dispose(bool disposing)
		{
			// Release container-held components only on an explicit Dispose; during finalization
			// (disposing false), managed objects must not be touched.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The base class dispose always runs, whether or not there are components to release.
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// データをフォームで初期化します。
		/// </summary>
		private void InitializeComponent()
		{
            this.m_RALLEVIKManageVersionControl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose.DiagnoseRALLEVIKManageVersionControl();
            this.SuspendLayout();
            //
            // m_RALLEVIKManageVersionControl
            //
            this.m_RALLEVIKManageVersionControl.CommonConnectionReconnected = false;
            this.m_RALLEVIKManageVersionControl.ConnectionID = ((ushort)(0));
            this.m_RALLEVIKManageVersionControl.Location = new System.Drawing.Point(0, 0);
            this.m_RALLEVIKManageVersionControl.Name = "m_RALLEVIKManageVersionControl";
            this.m_RALLEVIKManageVersionControl.ParentDiagnosePage = null;
            this.m_RALLEVIKManageVersionControl.Size = new System.Drawing.Size(450, 280);
            this.m_RALLEVIKManageVersionControl.TabIndex = 0;
            this.m_RALLEVIKManageVersionControl.PageClosed += new System.EventHandler(this.PageClosedRALLEVIKManageVersionControl);
            //
            // DiagnoseRALLEVIKManageVersionForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(450, 280);
            this.Controls.Add(this.m_RALLEVIKManageVersionControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DiagnoseRALLEVIKManageVersionForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "XXXXXX";
            this.Load += new System.EventHandler(this.LoadRALLEVIKManageVersionForm);
            this.ResumeLayout(false);
		}

		#endregion

		/// <summary>
        /// OPD結果情報
		/// </summary>
        public DataRow RALLEVIKRow
		{
			// The property has no getter, so the form keeps no copy of the row; the control is the
			// only holder.
			set
			{
                // The row is passed straight through to the control, which reads it when EnterPage
                // runs at Load.
                m_RALLEVIKManageVersionControl.rallevikRow = value;
			}
		}

		#endregion

		#region 関数

		/// <summary>
        /// OPD管理画面フォーム クラスのインスタンスを初期化します。
		/// </summary>
        public DiagnoseRALLEVIKManageVersionForm()
		{
			// This must run first, because the control field is created in it; reading its
			// CancelButton earlier would throw a NullReferenceException.
			InitializeComponent();

			//キャンセルボタン
			this.CancelButton = m_RALLEVIKManageVersionControl.CancelButton;
		}

		/// <summary>
        /// OPD管理画面用リソースの読み込みを行う。
		/// </summary>
		public override void LoadResource()
		{
			// リソース「Resources」クラスを取得します。
			System.Resources.ResourceManager resources = Properties.Resources.ResourceManager;

			// フォーム及びコントロールの Text プロパティに設定。
			ResourceHelper.LoadResource(resources, this);

            //リソース「ResourcesForRALLEVIK」クラスを取得します。
            System.Resources.ResourceManager OPDresources = Properties.ResourcesForRALLEVIK.ResourceManager;

            // フォーム及びコントロールの Text プロパティに設定。
            ResourceHelper.LoadResource(OPDresources, this);

		}

		/// <summary>
        /// 読み込みイベント
		/// </summary>
        /// <param name="sender">フォーム</param>
        /// <param name="e">EventArgs</param>
        private void LoadRALLEVIKManageVersionForm(object sender, EventArgs e)
		{
			//リソースを読込
			LoadResource();

            //情報表示
            m_RALLEVIKManageVersionControl.EnterPage(null);
        }

        /// <summary>
        /// ページクローズイベント
        /// </summary>
        /// <param name="sender">OPD管理画面コントロール　その他</param>
        /// <param name="e">イベント</param>
        private void PageClosedRALLEVIKManageVersionControl(object sender, EventArgs e)
        {
            // The control signals the end of the page through PageClosed, and the form reacts by
            // closing the whole dialog.
            this.Close();
        }

		/// <summary>
        /// OPD管理画面を移動
        /// </summary>
        /// <param name="sender">OPD管理画面フォーム</param>
        /// <param name="e">EventArgs</param>
        private void MoveForm(object sender, System.EventArgs e)
        {
            // Hides the control's balloon so it is not left at the old screen position while the
            // form moves.
            m_RALLEVIKManageVersionControl.HideBalloon();
        }

        /// <summary>
        /// OPD管理画面を非アクティブ時にBalloonを非表示にする
        /// </summary>
        /// <param name="sender">OPD管理画面フォーム</param>
        /// <param name="e">EventArgs</param>
        private void DeactivateForm(object sender, EventArgs e)
        {
            // Guards against a call before InitializeComponent has created the control.
            if (m_RALLEVIKManageVersionControl != null)
            {
                m_RALLEVIKManageVersionControl.HideBalloon();
            }
        }
		#endregion
	}
}
