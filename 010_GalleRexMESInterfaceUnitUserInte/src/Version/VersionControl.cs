using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using UIProperty = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Version
{
    public class VersionControl : PageControl
    {
        //***************************************************************************************
        // 定数
        //***************************************************************************************
        #region 定数
        private const string TableSysInfoData = "SysInfoDataTable";
        /// <summary>
        /// Column names looked up in each row of the system info table by DataToView.
        /// </summary>
        private const string ColumnVersion = "VerInfo";
        private const string ColumnAssembly = "AssemblyVersion";
        private const string ColumnCopyright = "Copyright";
        private const string ColumnUserName = "FullName";
        private const string ColumnCompanyName = "CompanyName";
        private const string ColumnProductID = "ProductID";
        #endregion

        //***************************************************************************************
        // メンバ変数
        //***************************************************************************************
        #region メンバ変数
        /// <summary>
        /// データセット
        /// </summary>
        DataSet m_dataSet;
        #endregion

        //***************************************************************************************
        // 公開メソッド
        //***************************************************************************************
        #region 公開メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public VersionControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it uses m_buttonOK, which is null until the
            // designer code creates it.
            Initialize();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            // Both point at OK, so wherever they are copied to a form, Enter and Escape both click
            // OK and end the page with an OK result.
            AcceptButton = m_buttonOK;
            CancelButton = m_buttonOK;
        }

        /// <summary>
        /// リソースのロード
        /// </summary>
        public override void LoadResource()
        {
            System.Resources.ResourceManager objResourceManager = UIProperty::Resources.ResourceManager;
            ResourceHelper.LoadResource(objResourceManager, this);
        }

        /// <summary>
        /// ページ入場処理
        /// </summary>
        /// <param name="pageData"></param>
        public override void EnterPage(PageData pageData)
        {
            // pageData is not read; the data set is fetched again on every entry, and then focus
            // moves to OK.
            DataToView();
            m_buttonOK.Focus();
        }
        #endregion

        //***************************************************************************************
        // 非公開メソッド
        //***************************************************************************************
        #region 非公開メソッド
        /// <summary>
        /// データセットから表示へ
        /// </summary>
        private void DataToView()
        {
            // Replaces m_dataSet with a newly filled set on each call; if no table is named
            // TableSysInfoData, dt is null and the loop throws.
            SystemInfoDataIf.GetSystemInfoData(out m_dataSet);
            DataTable dt = m_dataSet.Tables[TableSysInfoData];
            // Each row overwrites the same controls, so with several rows the last one is shown;
            // with none, the designer text stays.
            foreach (DataRow dr in dt.Rows)
            {
                string sUserName;
                string sCompanyName;
                string sProductID;
                string sText;
                // Each cast needs a string value; a DBNull in any of these columns makes it throw.
                m_labelVersion.Text = string.Format(UIProperty::Resources.VersionControl_m_labelVersion_Text, (string)dr[ColumnVersion]);
                m_labelCopyright.Text = (string)dr[ColumnCopyright];
                sUserName    = (string)dr[ColumnUserName];
                sCompanyName = (string)dr[ColumnCompanyName];
                sProductID   = (string)dr[ColumnProductID];
                // The resource format string receives user name, company name and product ID at
                // positions 0, 1 and 2.
                sText = string.Format(UIProperty::Resources.VersionControl_m_labelText_Text, sUserName, sCompanyName, sProductID);
                m_text.Text = sText;

            }
        }

        /// <summary>
        /// ボタンOKクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ClickButtonOK(object sender, EventArgs e)
        {
            // Set before raising the event because the host's handler closes the form, and its
            // closing handler reads PageResult to choose the dialog result.
            PageResult = PageResult.OK;
            OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// リソースの破棄
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on explicit disposal; the base call then
            // releases the child controls.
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
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.m_labelIcon = new System.Windows.Forms.Label();
            this.m_labelTitle = new System.Windows.Forms.Label();
            this.m_labelVersion = new System.Windows.Forms.Label();
            this.m_labelCopyright = new System.Windows.Forms.Label();
            this.m_labelCaption = new System.Windows.Forms.Label();
            this.m_text = new CustomTextBox();
            this.m_labelNote = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(255, 278);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(100, 40);
            this.m_buttonOK.TabIndex = 4;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.Click += new System.EventHandler(this.ClickButtonOK);
            // 
            // m_labelIcon
            // 
            this.m_labelIcon.Image = UIProperty::Icons.App_48;
            this.m_labelIcon.Location = new System.Drawing.Point(10, 10);
            this.m_labelIcon.Name = "m_labelIcon";
            this.m_labelIcon.Size = new System.Drawing.Size(60, 60);
            this.m_labelIcon.TabIndex = 0;
            // 
            // m_labelTitle
            // 
            this.m_labelTitle.Location = new System.Drawing.Point(80, 10);
            this.m_labelTitle.Name = "m_labelTitle";
            this.m_labelTitle.Size = new System.Drawing.Size(272, 40);
            this.m_labelTitle.TabIndex = 0;
            this.m_labelTitle.Text = "MELSEC iQ-Rシリーズ MESインタフェースユニット用\r\n情報連携機能設定ツール";
            this.m_labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelVersion
            // 
            this.m_labelVersion.Location = new System.Drawing.Point(80, 50);
            this.m_labelVersion.Name = "m_labelVersion";
            this.m_labelVersion.Size = new System.Drawing.Size(272, 20);
            this.m_labelVersion.TabIndex = 0;
            this.m_labelVersion.Text = "MX MESInterface-R Version 1.00A";
            this.m_labelVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelCopyright
            // 
            this.m_labelCopyright.Location = new System.Drawing.Point(12, 80);
            this.m_labelCopyright.Name = "m_labelCopyright";
            this.m_labelCopyright.Size = new System.Drawing.Size(340, 34);
            this.m_labelCopyright.TabIndex = 0;
            this.m_labelCopyright.Text = "COPYRIGHT (C) 2015 CONTOSO CORPORATION\r\nALL RIGHTS RESRVED";
            this.m_labelCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelCaption
            // 
            this.m_labelCaption.Location = new System.Drawing.Point(10, 114);
            this.m_labelCaption.Name = "m_labelCaption";
            this.m_labelCaption.Size = new System.Drawing.Size(342, 30);
            this.m_labelCaption.TabIndex = 0;
            this.m_labelCaption.Text = "この製品は次の方にライセンスされています。";
            this.m_labelCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_text
            // 
            this.m_text.AcceptsReturn = true;
            this.m_text.Location = new System.Drawing.Point(10, 147);
            this.m_text.Multiline = true;
            this.m_text.Name = "m_text";
            this.m_text.ReadOnly = true;
            this.m_text.Size = new System.Drawing.Size(342, 72);
            this.m_text.TabIndex = 1;
            this.m_text.Text = "氏名: 山田 太郎\r\n\r\n会社名: サンプル株式会社\r\n\r\nプロダクトID: 123-123456789";
            // 
            // m_labelNote
            // 
            this.m_labelNote.Location = new System.Drawing.Point(8, 222);
            this.m_labelNote.Name = "m_labelNote";
            this.m_labelNote.Size = new System.Drawing.Size(344, 60);
            this.m_labelNote.TabIndex = 0;
            this.m_labelNote.Text = "この製品は、日本国著作権法および国際条約により保護されています。\r\nこの製品の全部または一部を無断で複製したり、無断で不正物を頒布すると、著作権の侵害となりますのでご注意ください。";
            this.m_labelNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // VersionControl
            // 
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_labelIcon);
            this.Controls.Add(this.m_labelTitle);
            this.Controls.Add(this.m_labelVersion);
            this.Controls.Add(this.m_labelCopyright);
            this.Controls.Add(this.m_labelCaption);
            this.Controls.Add(this.m_text);
            this.Controls.Add(this.m_labelNote);
            this.Name = "VersionControl";
            this.PageResult = PageResult.None;
            this.Size = new System.Drawing.Size(365, 328);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button m_buttonOK;
        private System.Windows.Forms.Label m_labelIcon;
        private System.Windows.Forms.Label m_labelTitle;
        private System.Windows.Forms.Label m_labelVersion;
        private System.Windows.Forms.Label m_labelCopyright;
        private System.Windows.Forms.Label m_labelCaption;
        private CustomTextBox m_text;
        private System.Windows.Forms.Label m_labelNote;
        #endregion

        #endregion
    }
}
