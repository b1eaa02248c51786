/*
 * Shows an error-detail page that displays error information from a DataSet in an embedded
 * DiagnoseErrorInfoControl and offers only a Close button. The caller assigns the DataSet
 * property, and EnterPage then prepares the embedded control and passes it that data, so the
 * property has to be set before the page is entered. Clicking Close raises the page-closed
 * notification through OnPageClosed, and CanLeavePage never blocks leaving. Texts come from the
 * project's resources through ResourceHelper when LoadResource is called.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    public partial class DiagnoseDetailErrorControl : PageControl
    {
        //=========================================================================================
        // 機　能：コンストラクタ
        //-----------------------------------------------------------------------------------------
        // 戻り値：無し
        //-----------------------------------------------------------------------------------------
        // 備考  ：なし
        //=========================================================================================
        public DiagnoseDetailErrorControl()
        {
            // The designer-created child controls must exist before Initialize, which reads the
            // close button and the embedded error view.
            this.InitializeComponent();

            // Runs after InitializeComponent, so any value set here replaces the one the designer
            // assigned.
            this.Initialize();
        }



        //=========================================================================================
        // 機　能：初期処理
        //-----------------------------------------------------------------------------------------
        // 戻り値：無し
        //-----------------------------------------------------------------------------------------
        // 備考  ：なし
        //=========================================================================================
        private void Initialize()
        {
            // The close button is registered as the page's accept button, so confirming the page
            // takes the same path as clicking Close.
            this.AcceptButton = this.m_closeButton;
            // It is also the cancel button, so cancelling the page leads to the same close and the
            // page has no separate confirm action.
            this.CancelButton = this.m_closeButton;

            // Puts the embedded error view in OneShot detail-log mode; this is the same value the
            // designer assigns, set again here at run time.
            this.m_diagnoseErrorInfoControl.ShowDetailLog = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose.DiagnoseCommon.ShowDetailLog.OneShot;
        }


        //=========================================================================================
        // 機　能：ページ入場時呼出し
        //-----------------------------------------------------------------------------------------
        // 引　数：pageData             : 呼出し元(前ページ)からのデータ
        //-----------------------------------------------------------------------------------------
        // 戻り値：無し
        //-----------------------------------------------------------------------------------------
        // 備考  ：なし
        //=========================================================================================
        public override void EnterPage(PageData pageData)
        {
            // The embedded control gets its own page entry first, with null, because it receives
            // its content through SetData on the next line rather than through page data; the
            // incoming pageData is not used by this page.
            this.m_diagnoseErrorInfoControl.EnterPage(null);

            // エラー情報のセットを行う
            this.m_diagnoseErrorInfoControl.SetData(DataSet);
        }



        //=========================================================================================
        // 機　能：リソース読込み
        //-----------------------------------------------------------------------------------------
        // 戻り値：無し
        //-----------------------------------------------------------------------------------------
        // 備考  ：なし
        //=========================================================================================
        public override void LoadResource()
        {
            // Uses the project's generated resource manager, so the texts match the other pages
            // that read the same resources.
            System.Resources.ResourceManager resources = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ResourceManager;

            // Hands the resource manager and this page to ResourceHelper, which applies the
            // resource texts to the page.
            ResourceHelper.LoadResource(resources, this);
        }



        //=========================================================================================
        // 機　能：閉じるボタンクリック時呼出し
        //-----------------------------------------------------------------------------------------
        // 引　数：object               : 呼出し元情報
        //         EventArgs            : イベント情報
        //-----------------------------------------------------------------------------------------
        // 戻り値：無し
        //-----------------------------------------------------------------------------------------
        // 備考  ：なし
        //=========================================================================================
        private void ClickCloseButton(object sender, EventArgs e)
        {
            // 画面を終了させる
            OnPageClosed(EventArgs.Empty);
        }

        //=========================================================================================
        // 機　能：【ページ離脱可否確認】ページ離脱可否確認時処理
        //-----------------------------------------------------------------------------------------
        // 引　数：pageData             : 次ページへの引渡しデータ
        //-----------------------------------------------------------------------------------------
        // 戻り値：成功可否(可  = true
        //                  不可 = false)
        //-----------------------------------------------------------------------------------------
        // 備考  ：なし
        //=========================================================================================
        public override bool CanLeavePage(PageData pageData)
        {
            // Leaving is never refused, since this page holds no input that could be lost.
            return true;
        }

        // 戻る際に渡すデータセット
        public DataSet DataSet
        {
            // Assigned by the caller before the page is entered; EnterPage reads it without a null
            // check and hands it on to the embedded error view.
            set;
            // Read only in EnterPage, so changing the value later does not refresh data that is
            // already on screen.
            get;
        }
    }
}
