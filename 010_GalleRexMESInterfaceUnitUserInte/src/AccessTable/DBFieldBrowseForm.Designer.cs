namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessTable
{
    public class DBFieldBrowseForm : GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.DialogForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region ユーザ定義のメソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DBFieldBrowseForm()
        {
            // 初期化
            this.InitializeComponent();

            this.AcceptButton = this.m_dbFieldBrowseControl.AcceptButton;
            this.CancelButton = this.m_dbFieldBrowseControl.CancelButton;
        }

        #region ResourceManager
        /// <summary>
        /// ResourceManagerの読込みを行います
        /// </summary>
        public override void LoadResource()
        {
            System.Resources.ResourceManager rm;
            rm = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ResourceManager;
            GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.ResourceHelper.LoadResource(rm, this);
        }
        #endregion ResourceManager
        #endregion ユーザ定義のメソッド

        #region Form

        /// <summary>
        /// 初期化時の処理を定義します
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void LoadDBFieldBrowseForm(object sender, System.EventArgs e)
        {
            // ResourceManagerの読込み
            this.LoadResource();
        }

        /// <summary>
        /// 表示開始時の処理を定義します
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ShownDBFieldBrowseForm(object sender, System.EventArgs e)
        {
            this.m_dbFieldBrowseControl.EnterPage(null);
        }

        /// <summary>
        /// 前画面遷移の処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void FormClosingDBFieldBrowseForm(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // 後処理のチェック処理
            bool canLeave = this.m_dbFieldBrowseControl.CanLeavePage(null);

            // エラーが無い場合
            if (canLeave)
            {
                // 後処理
                this.m_dbFieldBrowseControl.LeavePage(null);

                if (Common.PageResult.OK == this.m_dbFieldBrowseControl.PageResult)
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                else
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                }
            }
                // エラーがある場合
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 画面終了時の処理を定義します
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void PageClosedDBFieldBrowseControl(object sender, System.EventArgs e)
        {
            this.Close();
        }

        #endregion Form

        /// <summary>
        /// 使用するリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(
            bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_dbFieldBrowseControl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessTable.DBFieldBrowseControl();
            this.SuspendLayout();
            // 
            // m_dbFieldBrowseControl
            // 
            this.m_dbFieldBrowseControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dbFieldBrowseControl.Location = new System.Drawing.Point(0, 0);
            this.m_dbFieldBrowseControl.Name = "m_dbFieldBrowseControl";
            this.m_dbFieldBrowseControl.Size = new System.Drawing.Size(500, 460);
            this.m_dbFieldBrowseControl.TabIndex = 0;
            this.m_dbFieldBrowseControl.PageClosed += new System.EventHandler(this.PageClosedDBFieldBrowseControl);
            // 
            // DBFieldBrowseForm
            // 
            this.ClientSize = new System.Drawing.Size(500, 460);
            this.Controls.Add(this.m_dbFieldBrowseControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DBFieldBrowseForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingDBFieldBrowseForm);
            this.Load += new System.EventHandler(this.LoadDBFieldBrowseForm);
            this.Shown += new System.EventHandler(this.ShownDBFieldBrowseForm);
            this.ResumeLayout(false);

        }

        #endregion

        #region プロパティ

        /// <summary>
        /// ヘルプID内容の変更をします。
        /// </summary>
        public ushort ID
        {
            set
            {
                this.m_dbFieldBrowseControl.ID = value;
            }
        }

        /// <summary>
        /// テーブル名を設定します
        /// </summary>
        public string DBTableName
        {
            set
            {
                this.m_dbFieldBrowseControl.DBTableName = value;
            }
        }

        /// <summary>
        /// データベースへの接続が必要かどうかを設定します。
        /// </summary>
        public bool NeedConnection
        {
            set
            {
                this.m_dbFieldBrowseControl.NeedConnection = value;
            }
        }

        /// <summary>
        /// データベースに対して接続するパスを設定します。
        /// </summary>
        public System.UInt16 ConnectionPath
        {
            set
            {
                this.m_dbFieldBrowseControl.ConnectionPath = value;
            }
        }

        /// <summary>
        /// 画面にエラーが無いかを取得します。
        /// </summary>
        public bool IsError
        {
            get
            {
                return this.m_dbFieldBrowseControl.IsError;
            }
        }

        /// <summary>
        /// 利用者が選択したデータが取得できます。
        /// </summary>
        public System.Data.DataSet SelectedData
        {
            get
            {
                return this.m_dbFieldBrowseControl.SelectedData;
            }
        }
        #endregion プロパティ

        #region メンバー変数
        /// <summary>
        /// DB参照画面
        /// </summary>
        DBFieldBrowseControl m_dbFieldBrowseControl;

        #endregion メンバー変数
    }
}
