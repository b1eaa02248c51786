/*
 * Hosts one table-browse page control that fills a fixed-size dialog, forwarding write-only
 * settings to it and exposing its error flag and selected data to the caller. Load applies
 * resources, Shown enters the page, and closing first asks the page whether it may be left. If it
 * may, the page is left and its result becomes the dialog's result; otherwise the close is
 * cancelled.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessTable
{
    public partial class DBTableBrowseForm : DialogForm
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public DBTableBrowseForm()
        {
            // The page control is created here, so this must run before the button assignments
            // below read from it.
            InitializeComponent();

            // Enter and Escape on the dialog press the buttons the page exposes rather than
            // buttons of the form itself.
            AcceptButton = m_dbTableBrowseControl.AcceptButton;
            CancelButton = m_dbTableBrowseControl.CancelButton;
        }
        #endregion       

        #region プロパティ

        /// <summary>
        /// IDを設定します。
        /// </summary>
        public ushort ID
        {
            // The form keeps no copy; the value goes straight to the page, as with the other
            // setters here.
            set 
            { 
                m_dbTableBrowseControl.ID = value; 
            }
        }

        /// <summary>
        /// 接続フラグを設定します。
        /// </summary>
        public bool NeedConnection
        {
            set 
            { 
                m_dbTableBrowseControl.NeedConnection = value; 
            }
        }

        /// <summary>
        /// 接続パスを設定します。
        /// </summary>
        public ushort ConnectionPath
        {
            set 
            { 
                m_dbTableBrowseControl.ConnectionPath = value;
            }
        }

        /// <summary>
        /// エラーかどうかを取得します。 
        /// true:エラー false：エラーでない
        /// </summary>
        public bool IsError
        {
            // Read from the page on each call, so it reflects the page state at the moment it is
            // asked.
            get 
            { 
                return m_dbTableBrowseControl.IsError; 
            }
        }

        /// <summary>
        /// 選択データを取得します。
        /// </summary>
        public DataSet SelectedData
        {
            get 
            { 
                return m_dbTableBrowseControl.SelectedData; 
            }
        }

        #endregion

        #region オーバーライドメソッド

        /// <summary>
        /// リソースを読み込みます。
        /// </summary>
        public override void LoadResource()
        {
            System.Resources.ResourceManager resources = Resources.ResourceManager;

            // Applies the project's resource manager to this form through the shared helper.
            ResourceHelper.LoadResource(resources, this);
        }

        #endregion

        #region イベント処理

        /// <summary>
        /// ウィンドウのロード時の処理
        /// </summary>
        /// <param name="sender">ｲﾍﾞﾝﾄ発生元</param>
        /// <param name="e">引数</param>
        void LoadDBTableBrowseForm(object sender, EventArgs e)
        {
            // リソースをロードする。
            LoadResource();
        }

        /// <summary>
        /// ウィンドウの表示完了時の処理
        /// </summary>
        /// <param name="sender">ｲﾍﾞﾝﾄ発生元</param>
        /// <param name="e">引数</param>
        private void ShownDBTableBrowseForm(object sender, EventArgs e)
        {
            // ページを表示する
            m_dbTableBrowseControl.EnterPage(null);  
        }

        /// <summary>
        /// ウィンドウクローズ時の処理
        /// </summary>
        /// <param name="sender">ｲﾍﾞﾝﾄ発生元</param>
        /// <param name="e">引数</param>
        private void FormClosingDBTableBrowseForm(object sender, FormClosingEventArgs e)
        {
            // ページから離れてよいか
            bool canLeave = m_dbTableBrowseControl.CanLeavePage(null);

            // ページから離れてよい場合
            if(canLeave)
            {
                // Leaving the page happens before its result is read below.
                m_dbTableBrowseControl.LeavePage(null);

                // ページの結果が「OK」の時
                if(PageResult.OK == m_dbTableBrowseControl.PageResult)
                {
                    // Only an OK page result gives DialogResult.OK; every other page result falls
                    // through to Cancel.
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    DialogResult = DialogResult.Cancel;
                }
            }
            // ページから離れてよくない場合
            else
            {
                // Cancelling the close keeps the dialog open and leaves DialogResult unchanged.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// ページ表示を全て閉じた時の処理
        /// </summary>
        /// <param name="sender">ｲﾍﾞﾝﾄ発生元</param>
        /// <param name="e">引数</param>
        private void PageClosedDBTableBrowseControl(object sender, EventArgs e)
        {
            // Close raises FormClosing, so a close requested by the page still goes through the
            // same CanLeavePage check and result mapping.
            Close();
        }

        #endregion      
  
    }
}
