/*
 * Hosts one label update project selection control in a fixed-size dialog and turns the page's
 * outcome into the dialog result. LoadForm loads the resources and then enters the page. When the
 * page raises PageClosed, the form closes itself. The closing handler first asks the page whether
 * it may be left, then runs its leave step and maps PageResult.OK to DialogResult.OK and any other
 * result to Cancel. On Cancel the control is disposed and both handlers are detached, so the
 * selected list is meant to be read after an OK close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.LabelImport
{
    /// <summary>
    /// ラベル更新プロジェクト選択フォームクラスです。
    /// </summary>
    public class LabelUpdateProjectSelectForm : DialogForm
    {
        #region コンストラクタ

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
		public LabelUpdateProjectSelectForm()
		{
			InitializeComponent();
            // Uses the control's own buttons so that Enter and Esc act on the hosted page.
            AcceptButton = m_labelUpdateProjectSelectControl.AcceptButton;
            CancelButton = m_labelUpdateProjectSelectControl.CancelButton;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 画面を読み込みます。
        /// </summary>
        public override void LoadForm()
        {
            // Resources are applied before the page is entered; null is passed as the page
            // argument.
            LoadResource();
            m_labelUpdateProjectSelectControl.EnterPage(null);
        }

        /// <summary>
        /// リソースを読み込みます。
        /// </summary>
        public override void LoadResource()
        {
            var resourceManager = Resources.ResourceManager;
            ResourceHelper.LoadResource(resourceManager, this);
        }

        /// <summary>
        /// フォームクロージングイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void FormClosingLabelUpdateProjectSelectForm(object sender, FormClosingEventArgs e)
        {
            // If the page refuses to be left, setting e.Cancel keeps the dialog open and nothing
            // is torn down.
            bool isCanLeave = m_labelUpdateProjectSelectControl.CanLeavePage(null);

            if (isCanLeave)
            {
                //離脱前の処理を実施する。
                m_labelUpdateProjectSelectControl.LeavePage(null);

                // PageResult is read after LeavePage so the value set during the leave step
                // decides the result.
                if (PageResult.OK == m_labelUpdateProjectSelectControl.PageResult)
                {
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    DialogResult = DialogResult.Cancel;
                }

                //ダイアログ結果がCancelのときのみページを破棄する。
                if (DialogResult.Cancel == DialogResult)
                {
                    //ページのClosedイベントハンドラを登録解除する。
                    m_labelUpdateProjectSelectControl.PageClosed -= PageClosedLabelUpdateProjectSelectForm;
                    // On OK the control is kept alive, which lets the caller still read
                    // SelectGlobalLabelPathList after the dialog closes.
                    m_labelUpdateProjectSelectControl.Dispose();
                    m_labelUpdateProjectSelectControl = null;

                    //フォームのClosingイベントハンドラを登録解除する。
                    FormClosing -= FormClosingLabelUpdateProjectSelectForm;
                }
            }
            else
            {
                //フォームを閉じない。
                e.Cancel = true;
            }
        }

        /// <summary>
        /// ページクローズドイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void PageClosedLabelUpdateProjectSelectForm(object sender, EventArgs e)
        {
            //フォームを閉じる。
            Close();
        }

        #endregion

        #region プロパティ
        /// <summary>
        /// 選択したラベル取込コード・版数の返却用プロパティ
        /// </summary>
      
        public List<Tuple<string, UInt16>> SelectGlobalLabelPathList
        {
            get
            {
                // Passes the control's list through unchanged; after a Cancel close the field is
                // null.
                return m_labelUpdateProjectSelectControl.SelectGlobalLabelPathList;
            }
        }
        #endregion

        #region コンポーネントデザイナで生成されたコード
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit dispose, while base.Dispose runs
			// in both cases.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.m_labelUpdateProjectSelectControl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.LabelImport.LabelUpdateProjectSelectControl();
            this.SuspendLayout();
            // 
            // m_labelUpdateProjectSelectControl
            // 
            this.m_labelUpdateProjectSelectControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_labelUpdateProjectSelectControl.Location = new System.Drawing.Point(0, 0);
            this.m_labelUpdateProjectSelectControl.Name = "m_labelUpdateProjectSelectControl";
            this.m_labelUpdateProjectSelectControl.SelectGlobalLabelPathList = null;
            this.m_labelUpdateProjectSelectControl.Size = new System.Drawing.Size(510, 430);
            this.m_labelUpdateProjectSelectControl.TabIndex = 0;
            this.m_labelUpdateProjectSelectControl.PageClosed += new System.EventHandler(this.PageClosedLabelUpdateProjectSelectForm);
            // 
            // LabelUpdateProjectSelectForm
            // 
            this.ClientSize = new System.Drawing.Size(510, 430);
            this.Controls.Add(this.m_labelUpdateProjectSelectControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LabelUpdateProjectSelectForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingLabelUpdateProjectSelectForm);
            this.ResumeLayout(false);

		}

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The hosted page, created and wired in InitializeComponent and set to null on Cancel.
        /// </summary>
        private LabelUpdateProjectSelectControl m_labelUpdateProjectSelectControl;
		#endregion
    }
}
