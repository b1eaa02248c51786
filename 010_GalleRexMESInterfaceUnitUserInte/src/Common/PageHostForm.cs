/*
 * Hosts one PageControl inside a DialogForm and ties the page's lifecycle to the dialog's.
 * Subclasses call SetPage from their constructor. When the dialog is shown through ShowDialogEx,
 * LoadForm applies resources and enters the page. A PageClosed event from the page closes the
 * form, and FormClosing asks the page whether it may be left, then leaves it and turns its
 * PageResult into OK or Cancel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>
    /// 設定ページを一つのせるダイアログ（アクセスサーバ・アクセス機器・ジョブの設定画面）の共通部分：
    /// ページを開き、ページが抜けられる時だけ閉じてページの結果をダイアログ結果にし、移動・非アクティブ時にツールチップを消す
    /// </summary>
    public class PageHostForm : DialogForm
    {
        /// <summary>のせた設定ページ</summary>
        private PageControl m_page;

        /// <summary>
        /// 設定ページをのせる
        /// </summary>
        /// <param name="page">設定ページ</param>
        /// <param name="clientSize">ダイアログの大きさ</param>
        protected void SetPage(PageControl page, Size clientSize)
        {
            // m_page is used without a null check by LoadForm, GetPageControlList and every
            // handler, so SetPage has to run before any of them.
            this.m_page = page;
            this.SuspendLayout();
            page.Dock = DockStyle.Fill;
            page.PageClosed += new EventHandler(this.PageClosedPage);
            this.ClientSize = clientSize;
            this.Controls.Add(page);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            // The FormClosing event is raised from DialogForm's OnFormClosing through its base
            // call. FormClosingPage therefore runs only once DialogForm has stopped deferring the
            // close.
            this.FormClosing += new FormClosingEventHandler(this.FormClosingPage);
            this.Move += new EventHandler(this.HideBalloonPage);
            this.Deactivate += new EventHandler(this.HideBalloonPage);
            this.ResumeLayout(false);

            // ボタンの登録
            this.AcceptButton = page.AcceptButton;
            // The buttons are taken from the page after it has been added, so Enter and Esc act on
            // the page's own buttons.
            this.CancelButton = page.CancelButton;
        }

        /// <summary>
        /// ダイアログオープン時のフォーム状態設定を行います
        /// </summary>
        public override void LoadForm()
        {
            LoadResource();
            this.m_page.EnterPage(null);
        }

        /// <summary>
        /// 入力した詳細情報を取得する
        /// </summary>
        public override List<PageControl> GetPageControlList()
        {
            return this.m_page.GetPageData();
        }

        /// <summary>
        /// FormClosingイベント：ページが抜けられる時だけ閉じ、ページの結果をダイアログ結果にする
        /// </summary>
        private void FormClosingPage(object sender, FormClosingEventArgs e)
        {
            if (!this.m_page.CanLeavePage(null))
            {
                e.Cancel = true;
                return;
            }
            this.m_page.LeavePage(null);
            // Any result other than PageResult.OK closes the dialog as Cancel. This assignment
            // comes after DialogForm has restored a pending result, so the page's result is the
            // one that counts.
            DialogResult = (PageResult.OK == this.m_page.PageResult) ? DialogResult.OK : DialogResult.Cancel;
        }

        /// <summary>
        /// PageClosedイベント：閉じる
        /// </summary>
        private void PageClosedPage(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Move・Deactivateイベント：ツールチップを消す
        /// </summary>
        private void HideBalloonPage(object sender, EventArgs e)
        {
            // Runs on every move or deactivation, so the page's tooltip never stays behind at an
            // old position.
            this.m_page.HideBalloon();
        }
    }
}
