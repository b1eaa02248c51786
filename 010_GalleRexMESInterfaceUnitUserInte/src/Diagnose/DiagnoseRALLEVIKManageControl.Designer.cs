using Common = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
	/// <summary>
	/// サービスユニットのOPD管理
	/// </summary>
	partial class DiagnoseRALLEVIKManageControl
	{
		#region メンバ変数定義

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// インストールボタン
		/// </summary>
		private System.Windows.Forms.Button m_buttonInstall;

		/// <summary>
		/// OPD管理キャプション
		/// </summary>
		private System.Windows.Forms.Label m_labelCaptionRallevikList;

		/// <summary>
		/// OPD管理見出し
		/// </summary>
		private Common.GroupTitleLabel m_labelSectionRallevikList;

		/// <summary>
		/// アンインストールボタン
		/// </summary>
		private System.Windows.Forms.Button m_buttonUninstall;

		/// <summary>
		/// ライセンスファイル登録キャプション
		/// </summary>
		private System.Windows.Forms.Label m_labelCaptionRegisterLicence;

		/// <summary>
		/// OPD管理情報表示用データグリッドビュー
		/// </summary>
		private Common.CustomDataGridView m_rallevikManageDataGridView;

		/// <summary>
		/// ライセンス管理見出し
		/// </summary>
		private Common.GroupTitleLabel m_labelSectionManageLicence;

		/// <summary>
		/// アンインストール見出し
		/// </summary>
		private Common.GroupTitleLabel m_labelSectionUninstall;

		/// <summary>
		/// 仮認証ボタン
		/// </summary>
		private System.Windows.Forms.Button m_buttonProvisionalCertification;

		/// <summary>ライセンス管理キャプション</summary>
		private System.Windows.Forms.Label m_labelCaptionManageLicence;

		/// <summary>
		/// アンインストールキャプション
		/// </summary>
		private System.Windows.Forms.Label m_labelCaptionUninstall;

		/// <summary>
		/// ライセンスファイル登録ボタン
		/// </summary>
		private System.Windows.Forms.Button m_bottunRegisterLicence;

		/// <summary>
		/// ライセンスファイル削除ボタン
		/// </summary>
		private System.Windows.Forms.Button m_buttonRemove;

		/// <summary>
		/// インストール見出し
		/// </summary>
		private Common.GroupTitleLabel m_labelSectionInstall;

		/// <summary>
		/// ライセンスファイル登録見出し
		/// </summary>
		private Common.GroupTitleLabel m_labelSectionRegisterLicence;

		/// <summary>
		/// インストールキャプション
		/// </summary>
		private System.Windows.Forms.Label m_labelCaptionInstall;

		/// <summary>
		/// アクセス装置
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn m_columnElementAccessDevice;

		/// <summary>
		/// OPD状態
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn m_columnElementRALLEVIKStatus;

		/// <summary>
		/// バージョン情報
		/// </summary>
		private System.Windows.Forms.DataGridViewButtonColumn m_columnElementVersionInfo;

		/// <summary>
		/// ライセンス状態
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn m_columnElementLicenceStatus;

		/// <summary>
		/// 仮認証期限
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn m_columnElementLimit;

		/// <summary>
		/// OPD管理対象ID
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn m_columnElementOptionDriverId;
		#endregion
		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.m_buttonInstall = new System.Windows.Forms.Button();
			this.m_labelSectionRallevikList = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
			this.m_labelCaptionRallevikList = new System.Windows.Forms.Label();
			this.m_buttonUninstall = new System.Windows.Forms.Button();
			this.m_labelCaptionRegisterLicence = new System.Windows.Forms.Label();
			this.m_rallevikManageDataGridView = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
			this.m_labelSectionManageLicence = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
			this.m_labelSectionUninstall = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
			this.m_buttonProvisionalCertification = new System.Windows.Forms.Button();
			this.m_labelCaptionManageLicence = new System.Windows.Forms.Label();
			this.m_labelCaptionUninstall = new System.Windows.Forms.Label();
			this.m_bottunRegisterLicence = new System.Windows.Forms.Button();
			this.m_buttonRemove = new System.Windows.Forms.Button();
			this.m_labelSectionInstall = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
			this.m_labelSectionRegisterLicence = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
			this.m_labelCaptionInstall = new System.Windows.Forms.Label();
			this.m_columnElementAccessDevice = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_columnElementRALLEVIKStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_columnElementVersionInfo = new System.Windows.Forms.DataGridViewButtonColumn();
			this.m_columnElementLicenceStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_columnElementLimit = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_columnElementOptionDriverId = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.m_rallevikManageDataGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// m_buttonInstall
			// 
			this.m_buttonInstall.Location = new System.Drawing.Point(220, 70);
			this.m_buttonInstall.Name = "m_buttonInstall";
			this.m_buttonInstall.Size = new System.Drawing.Size(100, 35);
			this.m_buttonInstall.TabIndex = 1;
			this.m_buttonInstall.Click += new System.EventHandler(this.ClickButtonInstall);
			// 
			// m_labelSectionRallevikList
			// 
			this.m_labelSectionRallevikList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_labelSectionRallevikList.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
			this.m_labelSectionRallevikList.Location = new System.Drawing.Point(10, 130);
			this.m_labelSectionRallevikList.Name = "m_labelSectionRallevikList";
			this.m_labelSectionRallevikList.Size = new System.Drawing.Size(652, 20);
			this.m_labelSectionRallevikList.TabIndex = 0;
			this.m_labelSectionRallevikList.Text = "OPD管理中のドライバ";
			this.m_labelSectionRallevikList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_labelCaptionRallevikList
			// 
			this.m_labelCaptionRallevikList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_labelCaptionRallevikList.Location = new System.Drawing.Point(10, 159);
			this.m_labelCaptionRallevikList.Name = "m_labelCaptionRallevikList";
			this.m_labelCaptionRallevikList.Size = new System.Drawing.Size(652, 40);
			this.m_labelCaptionRallevikList.TabIndex = 0;
			this.m_labelCaptionRallevikList.Text = "〔仮認証実施は、未認証のドライバのみが対象です。なお、仮認証実施日から21時" +
				"間以内に本認証を登録してください。\r\n\r\n\r\nライセンス登録の但し書き。\r\n〕";
			// 
			// m_buttonUninstall
			// 
			this.m_buttonUninstall.Location = new System.Drawing.Point(550, 380);
			this.m_buttonUninstall.Name = "m_buttonUninstall";
			this.m_buttonUninstall.Size = new System.Drawing.Size(100, 35);
			this.m_buttonUninstall.TabIndex = 6;
			this.m_buttonUninstall.Click += new System.EventHandler(this.ClickButtonUninstall);
			// 
			// m_labelCaptionRegisterLicence
			// 
			this.m_labelCaptionRegisterLicence.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_labelCaptionRegisterLicence.Location = new System.Drawing.Point(346, 40);
			this.m_labelCaptionRegisterLicence.Name = "m_labelCaptionRegisterLicence";
			this.m_labelCaptionRegisterLicence.Size = new System.Drawing.Size(300, 20);
			this.m_labelCaptionRegisterLicence.TabIndex = 0;
			this.m_labelCaptionRegisterLicence.Text = "表示中のドライバ：  ●●●●●●●●●";
			// 
			// m_rallevikManageDataGridView
			// 
			this.m_rallevikManageDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.m_rallevikManageDataGridView.ColumnHeadersHeight = 20;
			this.m_rallevikManageDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.m_rallevikManageDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnElementAccessDevice,
            this.m_columnElementRALLEVIKStatus,
            this.m_columnElementVersionInfo,
            this.m_columnElementLicenceStatus,
            this.m_columnElementLimit,
            this.m_columnElementOptionDriverId});
			this.m_rallevikManageDataGridView.Location = new System.Drawing.Point(22, 202);
			this.m_rallevikManageDataGridView.MuitiLineEnable = false;
			this.m_rallevikManageDataGridView.MultiSelect = false;
			this.m_rallevikManageDataGridView.Name = "m_rallevikManageDataGridView";
			this.m_rallevikManageDataGridView.ReadOnly = true;
			this.m_rallevikManageDataGridView.RowHeadersVisible = false;
			this.m_rallevikManageDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.m_rallevikManageDataGridView.RowTemplate.Height = 21;
			this.m_rallevikManageDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.m_rallevikManageDataGridView.Size = new System.Drawing.Size(633, 105);
			this.m_rallevikManageDataGridView.TabIndex = 3;
			this.m_rallevikManageDataGridView.VirtualMode = true;
			this.m_rallevikManageDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CellContentClickGridElement);
			this.m_rallevikManageDataGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededRALLEVIKManageDataGridView);
			this.m_rallevikManageDataGridView.SelectionChanged += new System.EventHandler(this.SelectionChangedGridElement);
			// 
			// m_labelSectionManageLicence
			// 
			this.m_labelSectionManageLicence.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_labelSectionManageLicence.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
			this.m_labelSectionManageLicence.Location = new System.Drawing.Point(20, 330);
			this.m_labelSectionManageLicence.Name = "m_labelSectionManageLicence";
			this.m_labelSectionManageLicence.Size = new System.Drawing.Size(311, 20);
			this.m_labelSectionManageLicence.TabIndex = 0;
			this.m_labelSectionManageLicence.Text = "製品ライセンス管理";
			this.m_labelSectionManageLicence.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_labelSectionUninstall
			// 
			this.m_labelSectionUninstall.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_labelSectionUninstall.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
			this.m_labelSectionUninstall.Location = new System.Drawing.Point(351, 330);
			this.m_labelSectionUninstall.Name = "m_labelSectionUninstall";
			this.m_labelSectionUninstall.Size = new System.Drawing.Size(311, 20);
			this.m_labelSectionUninstall.TabIndex = 0;
			this.m_labelSectionUninstall.Text = "ドライバアンインストール";
			this.m_labelSectionUninstall.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_buttonProvisionalCertification
			// 
			this.m_buttonProvisionalCertification.Location = new System.Drawing.Point(100, 380);
			this.m_buttonProvisionalCertification.Name = "m_buttonProvisionalCertification";
			this.m_buttonProvisionalCertification.Size = new System.Drawing.Size(100, 35);
			this.m_buttonProvisionalCertification.TabIndex = 4;
			this.m_buttonProvisionalCertification.Click += new System.EventHandler(this.ClickButtonProvisionalCertification);
			// 
			// m_labelCaptionManageLicence
			// 
			this.m_labelCaptionManageLicence.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_labelCaptionManageLicence.Location = new System.Drawing.Point(20, 360);
			this.m_labelCaptionManageLicence.Name = "m_labelCaptionManageLicence";
			this.m_labelCaptionManageLicence.Size = new System.Drawing.Size(272, 20);
			this.m_labelCaptionManageLicence.TabIndex = 0;
			this.m_labelCaptionManageLicence.Text = "仮認証を実施する。";
			// 
			// m_labelCaptionUninstall
			// 
			this.m_labelCaptionUninstall.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_labelCaptionUninstall.Location = new System.Drawing.Point(351, 360);
			this.m_labelCaptionUninstall.Name = "m_labelCaptionUninstall";
			this.m_labelCaptionUninstall.Size = new System.Drawing.Size(270, 20);
			this.m_labelCaptionUninstall.TabIndex = 0;
			this.m_labelCaptionUninstall.Text = "アンインストールを実施する。";
			// 
			// m_bottunRegisterLicence
			// 
			this.m_bottunRegisterLicence.Location = new System.Drawing.Point(550, 70);
			this.m_bottunRegisterLicence.Name = "m_bottunRegisterLicence";
			this.m_bottunRegisterLicence.Size = new System.Drawing.Size(100, 35);
			this.m_bottunRegisterLicence.TabIndex = 2;
			this.m_bottunRegisterLicence.Click += new System.EventHandler(this.ClickButtonRegister);
			// 
			// m_buttonRemove
			// 
			this.m_buttonRemove.Location = new System.Drawing.Point(220, 380);
			this.m_buttonRemove.Name = "m_buttonRemove";
			this.m_buttonRemove.Size = new System.Drawing.Size(100, 35);
			this.m_buttonRemove.TabIndex = 5;
			this.m_buttonRemove.Click += new System.EventHandler(this.ClickButtonDelete);
			// 
			// m_labelSectionInstall
			// 
			this.m_labelSectionInstall.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_labelSectionInstall.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
			this.m_labelSectionInstall.Location = new System.Drawing.Point(10, 10);
			this.m_labelSectionInstall.Name = "m_labelSectionInstall";
			this.m_labelSectionInstall.Size = new System.Drawing.Size(316, 20);
			this.m_labelSectionInstall.TabIndex = 0;
			this.m_labelSectionInstall.Text = "ドライバのインストール";
			this.m_labelSectionInstall.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_labelSectionRegisterLicence
			// 
			this.m_labelSectionRegisterLicence.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_labelSectionRegisterLicence.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
			this.m_labelSectionRegisterLicence.Location = new System.Drawing.Point(346, 10);
			this.m_labelSectionRegisterLicence.Name = "m_labelSectionRegisterLicence";
			this.m_labelSectionRegisterLicence.Size = new System.Drawing.Size(316, 20);
			this.m_labelSectionRegisterLicence.TabIndex = 0;
			this.m_labelSectionRegisterLicence.Text = "ライセンスの登録";
			this.m_labelSectionRegisterLicence.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_labelCaptionInstall
			// 
			this.m_labelCaptionInstall.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_labelCaptionInstall.Location = new System.Drawing.Point(10, 40);
			this.m_labelCaptionInstall.Name = "m_labelCaptionInstall";
			this.m_labelCaptionInstall.Size = new System.Drawing.Size(300, 20);
			this.m_labelCaptionInstall.TabIndex = 0;
			this.m_labelCaptionInstall.Text = "インストールするには、   ドライバを置く。";
			// 
			// m_columnElementAccessDevice
			// 
			this.m_columnElementAccessDevice.FillWeight = 120F;
			this.m_columnElementAccessDevice.HeaderText = "アクセス装置";
			this.m_columnElementAccessDevice.Name = "m_columnElementAccessDevice";
			this.m_columnElementAccessDevice.ReadOnly = true;
			this.m_columnElementAccessDevice.Width = 120;
			// 
			// m_columnElementRALLEVIKStatus
			// 
			this.m_columnElementRALLEVIKStatus.FillWeight = 188F;
			this.m_columnElementRALLEVIKStatus.HeaderText = "状態";
			this.m_columnElementRALLEVIKStatus.Name = "m_columnElementRALLEVIKStatus";
			this.m_columnElementRALLEVIKStatus.ReadOnly = true;
			this.m_columnElementRALLEVIKStatus.Width = 188;
			// 
			// m_columnElementVersionInfo
			// 
			this.m_columnElementVersionInfo.FillWeight = 29F;
			this.m_columnElementVersionInfo.HeaderText = "バージョン情報";
			this.m_columnElementVersionInfo.Name = "m_columnElementVersionInfo";
			this.m_columnElementVersionInfo.ReadOnly = true;
			this.m_columnElementVersionInfo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.m_columnElementVersionInfo.Text = "…";
			this.m_columnElementVersionInfo.Width = 29;
			// 
			// m_columnElementLicenceStatus
			// 
			this.m_columnElementLicenceStatus.FillWeight = 200F;
			this.m_columnElementLicenceStatus.HeaderText = "ライセンス状態";
			this.m_columnElementLicenceStatus.Name = "m_columnElementLicenceStatus";
			this.m_columnElementLicenceStatus.ReadOnly = true;
			this.m_columnElementLicenceStatus.Width = 200;
			// 
			// m_columnElementLimit
			// 
			this.m_columnElementLimit.FillWeight = 76F;
			this.m_columnElementLimit.HeaderText = "仮認証期限";
			this.m_columnElementLimit.Name = "m_columnElementLimit";
			this.m_columnElementLimit.ReadOnly = true;
			this.m_columnElementLimit.Width = 76;
			// 
			// m_columnElementOptionDriverId
			// 
			this.m_columnElementOptionDriverId.HeaderText = "OPD管理対象ID";
			this.m_columnElementOptionDriverId.Name = "m_columnElementOptionDriverId";
			this.m_columnElementOptionDriverId.ReadOnly = true;
			this.m_columnElementOptionDriverId.Visible = false;
			// 
			// DiagnoseRALLEVIKManageControl
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.m_labelCaptionInstall);
			this.Controls.Add(this.m_labelSectionRegisterLicence);
			this.Controls.Add(this.m_labelSectionInstall);
			this.Controls.Add(this.m_buttonRemove);
			this.Controls.Add(this.m_bottunRegisterLicence);
			this.Controls.Add(this.m_labelCaptionUninstall);
			this.Controls.Add(this.m_labelCaptionManageLicence);
			this.Controls.Add(this.m_buttonProvisionalCertification);
			this.Controls.Add(this.m_labelSectionUninstall);
			this.Controls.Add(this.m_labelSectionManageLicence);
			this.Controls.Add(this.m_rallevikManageDataGridView);
			this.Controls.Add(this.m_labelCaptionRegisterLicence);
			this.Controls.Add(this.m_buttonUninstall);
			this.Controls.Add(this.m_buttonInstall);
			this.Controls.Add(this.m_labelSectionRallevikList);
			this.Controls.Add(this.m_labelCaptionRallevikList);
			this.Name = "DiagnoseRALLEVIKManageControl";
			this.PageResult = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.PageResult.None;
			this.Size = new System.Drawing.Size(672, 457);
			((System.ComponentModel.ISupportInitialize)(this.m_rallevikManageDataGridView)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
