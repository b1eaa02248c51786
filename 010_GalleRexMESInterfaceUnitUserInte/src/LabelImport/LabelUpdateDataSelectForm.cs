/*
 * Hosts one label update data selection control in a fixed-size dialog and turns that control's
 * page lifecycle into dialog behavior. LoadForm loads resources and then enters the page. When the
 * control raises PageClosed, the form calls Close, and the closing handler asks the control
 * whether the page may be left. If it may not, the close is cancelled; otherwise the page is left
 * and the control's PageResult becomes the DialogResult. PrepareForm and UpdateGlobalLabelList
 * forward straight to the control, so the control holds all the state.
 */
using System;
using System.Windows.Forms;

using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.LabelImport
{
    public partial class LabelUpdateDataSelectForm : DialogForm
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LabelUpdateDataSelectForm()
            : base()
        {
            this.InitializeComponent();

            // This must follow InitializeComponent, because the control only exists from that
            // point. Enter and Escape then press the control's own accept and cancel buttons.
            AcceptButton = m_labelUpdateDataSelectControl.AcceptButton;
            CancelButton = m_labelUpdateDataSelectControl.CancelButton;
        }
        #endregion

        #region フォームのリソースを読込みを行うメソッド
        /// <summary>
        ///フォームのリソースを読込みを行うメソッド
        /// </summary>
        public override void LoadResource()
        {
            System.Resources.ResourceManager res = Resources.ResourceManager;
            ResourceHelper.LoadResource(res, this);
        }
        #endregion

        #region フォームのクローズイベント
        /// <summary>
        /// フォームのクローズイベント
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">イベント引数</param>
        private void FormClosingLabelUpdateDataSelectForm(object sender, FormClosingEventArgs e)
        {
            // フォーム終了時
            bool isCanLeave = m_labelUpdateDataSelectControl.CanLeavePage(null);

            // A close from the title bar and the Close call made on PageClosed both arrive here,
            // so CanLeavePage can veto either one and keep the dialog open.
            if (isCanLeave)
            {
                m_labelUpdateDataSelectControl.LeavePage(null);

                // Only PageResult.OK gives DialogResult.OK, and any other page result reaches the
                // caller as Cancel.
                if (PageResult.OK == m_labelUpdateDataSelectControl.PageResult)
                {
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    DialogResult = DialogResult.Cancel;
                }
            }
            else
            {
                // 画面を閉じない
                e.Cancel = true;
            }
        }
        #endregion

        #region ページがクローズされた時のイベント
        /// <summary>
        /// ページがクローズされた時のイベント
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">イベント引数</param>
        private void PageClosedLabelUpdateDataSelectForm(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region フォームの読込みを行う
        /// <summary>
        /// フォームの読込みを行う
        /// </summary>
        public override void LoadForm()
        {
            // リソースのロード
            LoadResource();

            // ページ入場
            m_labelUpdateDataSelectControl.EnterPage(null);
        }
        #endregion

        #region 初期処理
        /// <summary>
        /// ページ表示前に初期処理を行う
        /// </summary>
        public bool PrepareForm()
        {
            return m_labelUpdateDataSelectControl.PrepareControl();
        }
        #endregion

        #region 特殊ラベル更新データリスト
        /// <summary>
        /// 特殊ラベル更新データリスト プロパティ
        /// </summary>
        public System.Collections.Generic.Dictionary<ushort, System.Collections.Generic.List<LabelImportGxw3DataInfo>> UpdateGlobalLabelList
        {
            set 
            {
                // The form keeps no copy of its own: the dictionary, which holds a list of label
                // data per ushort key, is stored in the control's field as the same reference.
                m_labelUpdateDataSelectControl.updateGlobalLabelList = value;
            }
            get
            {
                return m_labelUpdateDataSelectControl.updateGlobalLabelList;
            }
        }
        #endregion
    }
}
