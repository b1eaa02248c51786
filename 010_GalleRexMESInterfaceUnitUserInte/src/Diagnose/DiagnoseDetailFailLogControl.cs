/*
 * Shows the failed-action details of one detail log on the diagnose screen. EnterPage clears the
 * held data set, then fetches the log through DiagnoseProcess.AsyncProecess, which calls the
 * business-layer delegate and, on success, the result handler. The fetch passes ConnectionID,
 * DetailLogID and the fixed argument 2 to DetailLogFormIF.GetJobDetailLogData. The handler takes
 * the action ID and communication type from the first ACTION_LIST row and passes them, with the
 * whole data set, to the embedded DiagnoseDetailActionDBComControl. DetailLogID must be set before
 * EnterPage, because it is read only when the fetch runs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose {
    /// <summary>
    ///  [REQ : TC-E-U006-014]診断(診断画面の詳細失敗ログ情報UI)
    /// </summary>
    public partial class DiagnoseDetailFailLogControl : DiagnosePage {

        /// <summary>
        /// 画面に表示するテーブルを格納するデータセットを格納
        /// </summary>
        private DataSet m_dataSet = null;

        /// <summary>
        /// 詳細ログの識別IDを取得・設定
        /// </summary>
        public int DetailLogID { get; set; }

        /// <summary>
        /// 初期化処理を行う
        /// </summary>
        public DiagnoseDetailFailLogControl() {
            // InitializeComponent must run first, because Initialize reads m_closeButton, which
            // stays null until InitializeComponent creates it.
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// 初期化処理を行う
        /// </summary>
        private void Initialize() {
            this.AcceptButton = this.m_closeButton;
            this.CancelButton = this.m_closeButton;
        }

        /// <summary>
        /// Closeボタンのクリック時に発生するイベント。詳細失敗ログ情報画面を閉じる
        /// </summary>
        /// <param name="sender">イベント・ソース</param>
        /// <param name="e">イベント データを格納しているクラス</param>
        private void ClickCloseButton(object sender, EventArgs e) {
            OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// UIデータの表示処理を行う
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        public override void EnterPage(Common.PageData pageData) {
            DataToView();
        }

        /// <summary>
        /// データを読み込んで画面に表示を行う
        /// </summary>
        private void DataToView() {

            //データを初期化する。
            m_dataSet = null;

            // 詳細失敗ログ情報の取得を行う
            GetJobDetailFailLogData();
        }

        /// <summary>
        /// 表示の言語切替を行う
        /// </summary>
        public override void LoadResource() {
            // リソースファイルの作成
            System.Resources.ResourceManager rm = Properties.Resources.ResourceManager;
            // リソースファイルのテキストを読み込む
            ResourceHelper.LoadResource(rm, this);
        }

        /// <summary>
        /// 詳細失敗ログ情報の取得を行う。
        /// </summary>
        public void GetJobDetailFailLogData() {
            // doNextPrrocess starts as true so the loop below makes at least one call.
            AsyncProcessControl asyncProcessControl = new AsyncProcessControl();
            asyncProcessControl.doNextPrrocess = true;
            asyncProcessControl.page = this;
            asyncProcessControl.caption = Messages.DiagnoseDetailActionDBComControl_GetJobDetailLogData_Executing;
            asyncProcessControl.blIf = this.BLInterfaceCall_GetJobDetailFailLogData;
            asyncProcessControl.successAfterProcess = this.AsyncSuccessProcess_GetJobDetailFailLogData;
            // AsyncProecess receives the control by ref and may change it, so the loop keeps
            // calling it until it clears doNextPrrocess.
            while (asyncProcessControl.doNextPrrocess) {
                DiagnoseProcess.AsyncProecess(ref asyncProcessControl, false);
            }
        }

        /// <summary>
        /// BIを呼び出して詳細処理テーブルデータと詳細アクションテーブルデータを取得する
        /// </summary>
        /// <param name="e">タイマーと表示するタイトルを保持したBI呼び出しの情報</param>
        /// <param name="ds">詳細アクションリストを保持したデータセット</param>
        /// <returns>処理結果</returns>
        private bool BLInterfaceCall_GetJobDetailFailLogData(AsyncProcessControl e, out DataSet ds) {
            // DetailLogID is read here, at fetch time, so changing it later has no effect on a
            // fetch already made.
            return DetailLogFormIF.GetJobDetailLogData(ConnectionID, this.DetailLogID, 2, out ds);
        }

        /// <summary>
        /// BIを非同期で呼び出して詳細失敗ログ情報を取得した結果処理を行う。
        /// </summary>
        /// <param name="e">BI呼び出し情報を保持したAsyncProcessControl</param>
        private void AsyncSuccessProcess_GetJobDetailFailLogData(AsyncProcessControl e) {
            // The result is stored even when it is null, which replaces the data set left by any
            // earlier fetch.
            this.m_dataSet = e.ds;
            if (null != m_dataSet) {
                System.Data.DataTable actionList = this.m_dataSet.Tables["ACTION_LIST"];
                if (null != actionList) {
                    System.Data.DataRowCollection rows = actionList.Rows;
                    // When the data set is null, has no ACTION_LIST table, or that table has no
                    // rows, the embedded control is not updated.
                    if (0 < rows.Count) {
                        // These casts unbox, so each column value must be exactly a ushort; any
                        // other type, or DBNull, throws InvalidCastException.
                        ushort actionID = (ushort)rows[0]["ACT_ID"];
                        ushort comType = (ushort)rows[0]["COM_TYP_CD"];
                        // The ID, type and data set are assigned before EnterPage(null), so the
                        // embedded control already holds them when it renders.
                        m_diagnoseDetailActionDBComControl.ActionID = actionID;
                        m_diagnoseDetailActionDBComControl.CommunicationType = comType;
                        m_diagnoseDetailActionDBComControl.DetailDataSet = this.m_dataSet;
                        m_diagnoseDetailActionDBComControl.EnterPage(null);
                    }
                }
            }
        }
    }
}
