using System;
using System.Resources;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    /// <summary>
    /// 診断ユニット管理画面のメインコントロール
    /// </summary>
    public partial class DiagnoseManageUnitMainControl : DiagnosePage
    {
		#region 自身のプロパティ
        #region RALLEVIK

        /// <summary>
        /// OPD数のアクセサメソッド
        /// </summary>
        private ushort rallevikNum
		{
			get{return this.m_diagnoseRALLEVIKManageControl.OptionDriverCount;}
			set{this.m_diagnoseRALLEVIKManageControl.OptionDriverCount = value;}
		}
        private byte overLimit              // OPD数が画面設定値を超えているか否か
        {
            get { return this.m_diagnoseRALLEVIKManageControl.RallevikNumOverLimit; }
            set { this.m_diagnoseRALLEVIKManageControl.RallevikNumOverLimit = value; }
        }
        private bool existOptionDriver
        {
            get { return this.m_diagnosefwUpdateControl.ExistOptionDriver; }
            set { this.m_diagnosefwUpdateControl.ExistOptionDriver = value; }
        }

        
        #endregion RALLEVIK
		#endregion 自身のプロパティ
        

		#region 自身のメソッド

        #region 初期化処理・リソースの描画
        /// <summary>
		/// 各コントロールのインスタンスを生成します。
		/// </summary>
		public DiagnoseManageUnitMainControl()
		{
			InitializeComponent();
			Initialize();        
        }

        /// <summary>
        /// 各コントロールの表示位置を調整し、初期にアクティブにするコントロールを指定します。
        /// </summary>
        private void Initialize()
        {
            AcceptButton = this.m_closeButton;
            CancelButton = this.m_closeButton;
       
            // ページ遷移を制御するメインコントロールを設定
            this.m_diagnosefwUpdateControl.ParentDiagnosePage = this;

            this.m_diagnoseRALLEVIKManageControl.ParentDiagnosePage = this;

            // 共通での初回起動識別フラグを初期化。
			this.m_diagnosefwUpdateControl.IsFirstDiagnoseConnection = true;

        }

        /// <summary>
        /// 画面リソースの文言を、ポリシーに沿って設定する処理。
        /// 見た目を変更したい場合は、全言語リソース対象となる Designer を修正してください。
        /// </summary>
        public override void LoadResource()
        {
            // 自コンポーネントでのリソースファイル Resources を適用。
            ResourceManager objResManager1 = Resources.ResourceManager;
            ResourceHelper.LoadResource(objResManager1, this);

            // RALLEVIK 親子画面でのリソースファイル ResourcesForRALLEVIK の適用。
            ResourceManager objResManager2 = ResourcesForRALLEVIK.ResourceManager;
            ResourceHelper.LoadResource(objResManager2, this);


        }
		#endregion 初期化処理・リソースの描画

        #region 各種情報取得メソッド

        /// <summary>
        /// 各種情報を取得、もしくは設定し、成功した場合 True を返します。
        /// </summary>
        /// <param name="owner">所有者</param>
        public override bool LoadPageData(ContainerControl owner)
		{
			bool bRet = false;

			EnterPage(null);

			// The managing page's reconnect flag is handed to the firmware tab before it loads, so
			// that tab sees a reconnect already raised.
			this.m_diagnosefwUpdateControl.CommonConnectionReconnected = CommonConnectionReconnected;
			this.m_diagnosefwUpdateControl.EnterPage(null);

			// OPDなし。OPDアドインなし、の場合はOPD関連画面を表示しない
			if (null == AMAddinInfoIF.GetSavedRegKey() && 0 == AMAddinInfoIF.GetSavedToolAddinNum() && !existOptionDriver)
			{
				this.m_manageTab.TabPages.Remove(this.m_rallevikManage);
			}
			// The result depends only on the firmware tab, because it is the tab shown first and
			// the only one loaded here.
			if (this.m_diagnosefwUpdateControl.IsSuccessLoadData)
			{
				bRet =  true;
			}
			return bRet;
		}
		
		/// <summary>
        /// ページの描画が開始された時に呼ばれます。
        /// </summary>
        /// <param name="pageData">ページの描画で使用するデータ。</param>
        public override void EnterPage(PageData pageData) 
        {
            this.m_diagnosefwUpdateControl.ConnectionID = ConnectionID;
            this.m_diagnoseRALLEVIKManageControl.ConnectionID = ConnectionID;
        }
        #endregion 各種情報取得メソッド
        
        #region 画面イベント
        
        /// <summary>
        /// ページが閉じられる前に呼ばれます。
        /// </summary>
        /// <param name="pageData">ページの描画で使用するデータ。</param>
        /// <returns>閉じられる場合は true または閉じられない場合は false。</returns>
        public override bool CanLeavePage(PageData pageData)
        {
			if(this.m_fwUpdate == this.m_manageTab.SelectedTab)
            {
                // The result of the child's CanLeavePage decides whether this page may be
                // closed.
                return this.m_diagnosefwUpdateControl.CanLeavePage( null );
			}
            else if (this.m_rallevikManage == this.m_manageTab.SelectedTab)
			{
                return this.m_diagnoseRALLEVIKManageControl.CanLeavePage(null);
            }
			return true;
        }

        /// <summary>
        /// ページが閉じられる時に呼ばれます。
        /// </summary>
        /// <param name="pageData">ページの描画で使用するデータ。</param>
        public override void LeavePage(PageData pageData)
        {
            if( this.m_fwUpdate == this.m_manageTab.SelectedTab )
            {
                this.m_diagnosefwUpdateControl.LeavePage( null );
			}
            else if (this.m_rallevikManage == this.m_manageTab.SelectedTab)
			{
                this.m_diagnoseRALLEVIKManageControl.LeavePage(null);
            }
        }
        #endregion 画面イベント
        #region コントロールのイベント処理

        /// <summary>
        /// [閉じる]ボタンがクリックされた時の処理を行います。
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト</param>
        /// <param name="e">イベントに関連した情報</param>
        private void ClickCloseButton(object sender, EventArgs e)
        { 
            this.OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// タブページ切り替え前の処理を行います。
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト</param>
        /// <param name="e">イベントに関連した情報</param>
        private void SelectingManageTab(object sender, TabControlCancelEventArgs e)
        {
            // bRet stays false when the target tab is neither known page, so the switch is
            // cancelled in that case.
            bool bRet = false;
            DiagnosePage pageLeave = null;
            DiagnosePage pageEnter = null;
            TabPage tabPage = e.TabPage;

            if (m_rallevikManage == tabPage)
            {
                pageLeave = m_diagnosefwUpdateControl;
				pageEnter = m_diagnoseRALLEVIKManageControl;
            }
            else if (m_fwUpdate == tabPage)
            {
                pageLeave = m_diagnoseRALLEVIKManageControl;
				pageEnter = m_diagnosefwUpdateControl;
            }

            if ((pageLeave != null) && (pageEnter != null))
            {
                // The old tab is left only once the new tab has loaded, and the current reconnect
                // flag is passed on so the new tab can retry inside its LoadPageData loop.
                if (pageLeave.CanLeavePage(null))
                {
                    pageEnter.CommonConnectionReconnected = CommonConnectionReconnected;
                    bRet = pageEnter.LoadPageData(this);
                    if (bRet)
                    {
                        pageLeave.LeavePage(null);
                    }
                }
            }

            if (!bRet)
            {
                // If the new tab fails to load or the user cancels reconnection, the tab switch is
                // stopped and the old tab stays as it was.
                e.Cancel = true;
            }

        }

        /// <summary>
        /// タブページが切り替わった後の処理。
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト</param>
        /// <param name="e">イベントに関連した情報</param>
        private void SelectedManageTab(object sender, TabControlEventArgs e)
        {
			TabPage tabPage = e.TabPage;
			// OPD装着数が設定できる値を超えた場合(rallevikManageページの時)
			// ユーザに「OPD装着数が設定できる値を超えた」旨を通知
			if (m_rallevikManage == tabPage && 1 == overLimit)
			{
				// OPD装着数が設定可能な値を超えました。AP回線経由で書き込み可能な数（最大3個）まで装着してください。
				string strMessage = String.Format(Properties.MessagesForRALLEVIK.DiagnoseRALLEVIKManageControl_InfomationOverRallevik, 3);
				MessageHelper.ShowInformation(this, strMessage);
			}
        }
        #endregion コントロールのイベント処理

     #endregion 自身のメソッド

   }
}
