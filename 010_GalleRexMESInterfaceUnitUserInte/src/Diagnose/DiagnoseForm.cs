/*
 * Supplies the page-hosting behaviour shared by the diagnose dialogs on top of IPageForm. A
 * subclass stores its page control in DiagnosePage. The closing handler asks that page whether it
 * may be left and either cancels the close or leaves the page, maps its result to DialogResult and
 * disposes it. Load applies language resources through the subclass's LoadResource, and Shown
 * centres the form on its parent.
 */
using System;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Online;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    /// <summary>
    /// フォーム：診断画面（拡張フォーム）
    /// </summary>
    /// <remarks>#2581：Diagnose画面の起動が変更</remarks>
    public partial class DiagnoseForm : IPageForm
    {
        #region プロパティ

        /// <summary>
        /// 入室退室処理実装したコントロールのプロパティ
        /// </summary>
        public IPageControl DiagnosePage
        {
            // Backed by m_Page, which DiagnoseFormClosing dereferences, so it must be set before
            // the form closes.
            get { return this.m_Page; }
            set { this.m_Page = value; }
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// ロード時のイベントハンドラです。
        /// </summary>
        /// <param name="sender">このイベントを呼び出したオブジェクト</param>
        /// <param name="e">ロード時イベントの引数</param>
        private void DiagnoseFormLoad(object sender, EventArgs e)
        {
            // Virtual dispatch reaches the subclass's LoadResource override, so the subclass
            // decides which resource table is applied.
            this.LoadResource();
        }

        /// <summary>
        /// 表示時のイベントハンドラです。
        /// </summary>
        /// <param name="sender">このイベントを呼び出したオブジェクト</param>
        /// <param name="e">表示時イベントの引数</param>
        private void DiagnoseFormShown(object sender, EventArgs e)
        {
            // フォーム位置初期化
            this.CenterToParent();
        }

        /// <summary>
        /// 終了時のイベントハンドラです。
        /// </summary>
        /// <param name="sender">このイベントを呼び出したオブジェクト</param>
        /// <param name="e">終了時イベントの引数</param>
        protected void DiagnoseFormClosing(object sender, FormClosingEventArgs e)
        {
            // The sender is passed on to the page. When the page refuses, e.Cancel keeps the form
            // open.
            bool leavePageResult = this.m_Page.CanLeavePage(sender);
            if (leavePageResult)
            {
                this.m_Page.LeavePage(sender);

                if (PageResult.OK == this.m_Page.PageResult)
                {
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.DialogResult = DialogResult.Cancel;
                }
                // The page is disposed only after PageResult has been read from it above.
                this.m_Page.Dispose();
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 画面表示後画面クローズ処理のイベントハンドラです。
        /// </summary>
        /// <param name="sender">このイベントを呼び出したオブジェクト</param>
        /// <param name="e">表示後画面クローズ処理のイベントの引数</param>
        private void PageClosedDiagnoseForm(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
