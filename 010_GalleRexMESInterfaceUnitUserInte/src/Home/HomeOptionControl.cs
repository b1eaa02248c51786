#region BEGIN VERSION INFO
// ファイル(File) : UserInterfaceLayer/Home/HomeOptionControl.cs
// 版数(Version) : 1.13.1.1
// 作成日(Create) : 2014/01/14 -
// 更新日(Update) : 2014/01/17 -
// 概要(Summary) : オプション画面の制御 [MES-AP00-UIL-HOM]
#endregion END VERSION INFO

#region Using
using System;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.DataAccessLayer;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
#endregion

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Home
{
    /// <summary>
    /// オプション画面の制御
    /// </summary>
    public partial class HomeOptionControl : PageControl
    {
        #region Constructor

        /// <summary>
        /// オプション画面
        /// </summary>
        public HomeOptionControl()
        {
            // テキスト・イメージ
            InitializeComponent();

            // レイアウト 
            Initialize();
        }

        #endregion

        #region Private Method

        /// <summary>
        /// レイアウト 
        /// </summary>
        private void Initialize()
        {
        }

        /// <summary>
        /// テキスト・イメージ
        /// </summary>
        public override void LoadResource()
        {
            // リソースマネージャー
            System.Resources.ResourceManager resourceManager
                = Properties.Resources.ResourceManager;

            // ロード 
            ResourceHelper.LoadResource(resourceManager, this);
        }

        /// <summary>
        /// 画面遷移（ページ開始）
        /// </summary>
        /// <param name="pageData">前画面からのWindowData型データ(遷移元画面の制御から受け継いだもの)</param>
        public override void EnterPage(PageData pageData)
        {
        }

        /// <summary>
        /// 画面遷移（ページ終了の前処理）
        /// </summary>
        /// <param name="pageData">前画面からのWindowData型データ(遷移元画面の制御から受け継いだもの)</param>
        /// <returns>ページ終了の可否信号
        ///  = true : ページ終了可
        ///  = false: ページ終了不可</returns>
        public override bool CanLeavePage(PageData pageData)
        {
            // ページ終了を返す 
            return true;
        }

        /// <summary>
        /// 画面遷移（ページ終了の後処理）
        /// </summary>
        /// <param name="pageData">前画面からのWindowData型データ(遷移元画面の制御から受け継いだもの)</param>
        public override void LeavePage(PageData pageData)
        {
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// 変数設定ボタンのクリック 
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ClickButtonVariable(object sender, EventArgs e)
        {
            // 画面データ
            PageData pageData = new PageData(PageCategory.VariableSetting);

            // ページ遷移 
            ChangePage(pageData);
        }

        /// <summary>
        /// 変数設定ボタンのマウスオーバー
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void MouseEnterButtonVariable(object sender, EventArgs e)
        {
            // 説明文 
            m_labelNote.Text = Properties.Resources.HomeOptionControl_m_labelNote_Text_Variable;
        }

        /// <summary>
        /// 変数設定ボタンのマウスリーブ
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void MouseLeaveButtonVariable(object sender, EventArgs e)
        {
            // 説明文 
            m_labelNote.Text = Properties.Resources.HomeOptionControl_m_labelNote_Text;
        }

        /// <summary>
        /// DBバッファ設定ボタンのクリック 
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ClickButtonDBBuffer(object sender, EventArgs e)
        {
            // 画面データ
            PageData pageData = new PageData(PageCategory.DBBufferSetting);

            // ページ遷移 
            ChangePage(pageData);
        }

        /// <summary>
        /// DBバッファ設定ボタンのマウスオーバー
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void MouseEnterButtonDBBuffer(object sender, EventArgs e)
        {
            // 説明文 
            m_labelNote.Text = Properties.Resources.HomeOptionControl_m_labelNote_Text_DBBuffer;
        }

        /// <summary>
        /// DBバッファ設定ボタンのマウスリーブ
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void MouseLeaveButtonDBBuffer(object sender, EventArgs e)
        {
            // 説明文 
            m_labelNote.Text = Properties.Resources.HomeOptionControl_m_labelNote_Text;
        }

        /// <summary>
        /// セキュリティ設定ボタンのクリック 
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ClickButtonSecurity(object sender, EventArgs e)
        {
            // 画面データ
            PageData pageData = new PageData(PageCategory.SecuritySetting);

            // ページ遷移 
            ChangePage(pageData);
        }

        /// <summary>
        /// セキュリティ設定ボタンのマウスオーバー
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void MouseEnterButtonSecurity(object sender, EventArgs e)
        {
            // 説明文 
            m_labelNote.Text = Properties.Resources.HomeOptionControl_m_labelNote_Text_Security;
        }

        /// <summary>
        /// セキュリティ設定ボタンのマウスリーブ
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void MouseLeaveButtonSecurity(object sender, EventArgs e)
        {
            // 説明文 
            m_labelNote.Text = Properties.Resources.HomeOptionControl_m_labelNote_Text;
        }

        /// <summary>
        /// マトリックスLED設定ボタンのクリック 
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ClickButtonMatrixLED(object sender, EventArgs e)
        {
            // 画面データ
            PageData pageData = new PageData(PageCategory.MatrixLEDSetting);

            // ページ遷移 
            ChangePage(pageData);
        }

        /// <summary>
        /// マトリックスLED設定ボタンのマウスオーバー
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void MouseEnterButtonMatrixLED(object sender, EventArgs e)
        {
            // 説明文 
            m_labelNote.Text = Properties.Resources.HomeOptionControl_m_labelNote_Text_MatrixLED;
        }

        /// <summary>
        /// マトリックスLED設定ボタンのマウスリーブ
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void MouseLeaveButtonMatrixLED(object sender, EventArgs e)
        {
            // 説明文 
            m_labelNote.Text = Properties.Resources.HomeOptionControl_m_labelNote_Text;
        }

        #endregion
    }
}
