/*
 * Hosts one DiagnoseAccessTriggerBufferState child and acts as its parent page, passing settings
 * down to it. LoadPageData calls EnterPage first, which copies ConnectionID, JobID, ServerID and
 * DeviceID onto the child. It then copies the CommonConnectionReconnected flag and hands loading
 * to the child, returning the child's result. The Close button raises the page-closed event.
 */
using System;
using System.Windows.Forms;

using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    /// <summary>
    /// 性能表示部　第１画面のコントロール
    /// </summary>
    public partial class PerformanceStateControl1st : DiagnosePage
    {
        #region 常駐領域

        #region プロパティ

        /// <summary>
        /// Job識別ID
        /// </summary>
        public UInt16 JobID
        {
            get;
            set;
        }

        /// <summary>
        /// サーバ設定ID
        /// </summary>
        public UInt16 ServerID
        {
            get;
            set;
        }

        /// <summary>
        /// デバイス設定ID
        /// </summary>
        public UInt16 DeviceID
        {
            get;
            set;
        }

        #endregion

        #region 公開メソッド

        /// <summary>
        /// 性能測定部の第１画面のコンストラクタ
        /// </summary>
        public PerformanceStateControl1st()
        {
            InitializeComponent();
            // With the Close button as both accept and cancel button, Enter and Escape both close
            // the page through ClickCloseButton.
            this.AcceptButton = m_closeButton;
            this.CancelButton = m_closeButton;
            // The designer leaves ParentDiagnosePage null, so the child is linked to this page
            // here, after InitializeComponent has created it.
            m_diagnoseAccessTriggerBufferState.ParentDiagnosePage = this;
        }

        #endregion

        #region 非公開メソッド

        /// <summary>
        /// 閉じるボタン押下イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント送出元</param>
        /// <param name="e">イベント引数</param>
        private void ClickCloseButton(
             Object sender,
             EventArgs e
        )
        {
            this.OnPageClosed(EventArgs.Empty);
        }
        #endregion

        #endregion

        #region インターフェイスの実装

        /// <summary>
        /// [共通]ページデータを設定する（ページ毎に実装する）
        /// </summary>
        /// <param name="owner">[in]本ページのコントロールがホストされるコンテナコントロールのインスタンス</param>
        public override Boolean LoadPageData(
            ContainerControl owner
        )
        {
            // Stays false unless the child reports success, so a failed child load makes this
            // page's load fail too.
            Boolean blnRet = false;

            // 入場時の処理
            EnterPage(null);

            // データの読み込みを行います
            m_diagnoseAccessTriggerBufferState.CommonConnectionReconnected = this.CommonConnectionReconnected;
            // EnterPage has already copied the IDs and the reconnect flag was set just above, so
            // the child loads with the current values.
            var isSuccess = m_diagnoseAccessTriggerBufferState.LoadPageData(this);

            //データ読み込みが成功したら成功を返します
            if (isSuccess)
            {
                blnRet = true;
            }

            return blnRet;
        }
        /// <summary>
        /// [共通]本ページの入場時の処理（ページ毎に実装する）
        /// </summary>
        /// <param name="pageData">ページ共有のデータ</param>
        public override void EnterPage(PageData pageData)
        {
            // The IDs are 16-bit value copies, so changing them on this page later has no effect
            // on the child until EnterPage runs again.
            m_diagnoseAccessTriggerBufferState.ConnectionID = this.ConnectionID;
            m_diagnoseAccessTriggerBufferState.JobID = this.JobID;
            m_diagnoseAccessTriggerBufferState.ServerID = this.ServerID;
            m_diagnoseAccessTriggerBufferState.DeviceID = this.DeviceID;
        }
        /// <summary>
        /// [共通]本ページの退場時の処理（ページ毎に実装する）
        /// </summary>
        /// <param name="pageData">ページ共有のデータ</param>
        public override void LeavePage(PageData pageData)
        {
        }

        /// <summary>
        /// [共通]リソースを読み込みます。拡張したページはオーバーライドしてリソース定義を読み込ませてください。
        /// </summary>
        public override void LoadResource()
        {
            // Resource strings come from this assembly's resource manager and are applied to this
            // control's elements.
            var rm = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ResourceManager;
            ResourceHelper.LoadResource(rm, this);
        }

        #endregion
    }
}
