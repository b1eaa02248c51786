/*
 * Shows a unit's firmware-update prohibition status on a diagnose page and lets the user switch
 * it. Entering the page fetches the state through an asynchronous process that calls the
 * firmware-update business interface. On success, the returned DataSet goes into m_dataSet, and
 * SetView copies the STATUS of the single FWU_INFO row into ProhibitedStatus, the status label and
 * the button text. Clicking the button opens a dialog, and on OK the chosen status and password
 * drive UpdateProhibition. UpdateProhibition sends a lock or unlock request, reports the device's
 * answer and fetches the state again. ProhibitedStatus is shared state: it is the displayed value
 * and also selects both the request and the messages.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Online;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Main;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
using GalleRex.MESInterfaceUnit.CommonLayer;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    /// <summary>
    /// クラス名	：DiagnoseFWUpdateManageControl
    /// 
    /// 機能概要	：診断・コントロールページの更新管理画面クラス
    /// </summary>
    public class DiagnoseFWUpdateManageControl : DiagnosePage
    {
        #region メンバ変数
        /// <summary>FW更新情報</summary>
        private DataSet m_dataSet = null;

        /// <summary>コンポーネント</summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// SetFirmwareUpdateStatus sets the text of m_textProhibitedStatus and
        /// m_buttonUpdateProhibition from status-keyed dictionaries, and the button's Click runs
        /// ClickUpdateProhibitionButton.
        /// </summary>
        private System.Windows.Forms.Label m_textProhibitedStatus;
        private System.Windows.Forms.Button m_buttonUpdateProhibition;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_labelFirmwareUpdate;
        private System.Windows.Forms.Label m_labelCaptionFirmwareUpdate;
        private System.Windows.Forms.Label m_labelProhibitedStatus;
        #endregion

        #region プロパティ
        /// <summary>
        /// 更新禁止状態
        /// </summary>
        public ushort ProhibitedStatus { get; set; }

        /// <summary>
        /// パスワード
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 選択U/Uにオプションドライバが存在するかどうか
        /// </summary>
        public bool ExistOptionDriver { get; set; }
        #endregion

        #region 公開関数

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DiagnoseFWUpdateManageControl()
        {
            // The controls are built first, then the properties are reset to their defaults:
            // status 0, an empty password and no running option driver.
            InitializeComponent();

            Initialize();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            //UIデータを初期化
            ProhibitedStatus = 0;
            Password = string.Empty;
            ExistOptionDriver = false;
        }

        /// <summary>
        /// リソースをロードする。
        /// </summary>
        public override void LoadResource()
        {
            System.Resources.ResourceManager resources = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ResourceManager;

            ResourceHelper.LoadResource(resources, this);
        }

        /// <summary>
        /// 入場前に呼ばれ、状態復元を行う。
        /// </summary>
        /// <param name="pageData">状態情報</param>
        public override void EnterPage(PageData pageData)
        {
            // Stored data is dropped before the new fetch, so if the fetch fails, a later SetView
            // call finds null and keeps the current display instead of redrawing from an earlier
            // visit's data.
            m_dataSet = null;
            GetUnitProhibitedStatus();
        }

        /// <summary>
        /// 退場前に呼ばれ、退場可能かどうかを返す。
        /// </summary>
        /// <returns>退場可能かどうか</returns>
        public override bool CanLeavePage(PageData pageData)
        {
            // Leaving this page is never blocked.
            return true;
        }
        #endregion

        #region 公開関数(ClientEventAgent用)

        /// <summary>
        /// FW更新禁止状態を表示
        /// </summary>
        /// <param name="ds">取得データ</param>
        internal override void SetView(DataSet ds)
        {
            // The DataSet is stored before redrawing; a null ds clears the stored data and leaves
            // the labels as they were.
            m_dataSet = ds;

            SetView();
        }
        #endregion

        #region プライベート関数(イベント関連)

        /// <summary>
        /// 更新禁止状態変更ボタンのクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickUpdateProhibitionButton(object sender, EventArgs e)
        {
            // The dialog starts from this page's connection and current status. Only an OK result
            // copies its status and password back and starts the change, so on cancel nothing is
            // sent. The using block disposes the dialog either way.
            using (DiagnoseFWUpdateProhibitDlgForm frm = new DiagnoseFWUpdateProhibitDlgForm())
            {   // 更新禁止ダイアログ作成
                frm.ID = ConnectionID;
                frm.ProhibitedStatus = ProhibitedStatus;
                DialogResult dialogResult = frm.ShowDialogEx(this);
                if (DialogResult.OK == dialogResult)
                {   // 更新禁止ダイアログOKボタン押下
                    ProhibitedStatus = frm.ProhibitedStatus;
                    Password = frm.Password;
                    UpdateProhibition();
                }
            }
        }
        #endregion

        /// <summary>
        /// FW更新禁止状態取得処理
        /// </summary>
        public void GetUnitProhibitedStatus()
        {
            //接続設定を確認する
            bool doProcess = OnlineCommon.ShowConnectionSetting(this, false);

            //診断統一インタフェース作成
            AsyncProcessControl apc = new AsyncProcessControl()
            {
                page = this,
                caption = Properties.Messages.DiagnoseFWUpdateManageControl_GetUnitProhibitedStatus_Executing,
                blIf = BLInterfaceCall_GetUnitProhibitedStatus,
                successAfterProcess = AsyncSuccessProcess_GetUnitProhibitedStatus,
                failedDefaultMessage = Properties.Messages.DiagnoseFWUpdateManageControl_GetUnitProhibitedStatus_Failure,
            };

            // When ShowConnectionSetting returns false, the loop never runs and nothing is
            // fetched. Otherwise AsyncProecess runs repeatedly for as long as it leaves
            // doNextPrrocess true on the same control object, passed by ref.
            while (doProcess)
            {
                DiagnoseProcess.AsyncProecess(ref apc, false);
                doProcess = apc.doNextPrrocess;
            }
        }

        /// <summary>
        /// FW更新禁止状態取得処理
        /// </summary>
        /// <param name="e">非同期プロセスコントロール</param>
        /// <param name="ds">取得データ</param>
        /// <returns>成功/失敗</returns>
        private bool BLInterfaceCall_GetUnitProhibitedStatus(AsyncProcessControl e, out DataSet ds)
        {
            //返却値
            bool apiResult = false;

            // The option-driver check runs only when there is no saved registry key and the saved
            // tool add-in count is zero. If a row has a nonzero RUNNING_STATE, ExistOptionDriver
            // becomes true; this method never sets it back to false, since only Initialize does.
            if (AMAddinInfoIF.GetSavedRegKey() == null
                && AMAddinInfoIF.GetSavedToolAddinNum() == 0)
            {
                DataSet optionDriverInfo, optionDriverDetail;
                byte optionDriverState = 0;

                //オプションドライバ情報取得IF
                apiResult = OptionDriverIF.GetInformation(ConnectionID, out optionDriverInfo, out optionDriverState, out optionDriverDetail);

                // The GetInformation result only gates this scan. The method's return value comes
                // from GetStateData alone, so a failed option-driver query does not fail the
                // fetch.
                if (apiResult && optionDriverInfo != null)
                {
                    //稼働状態が「稼働中」のオプションドライバが存在するかを確認する。
                    DataTable grdTable1 = optionDriverInfo.Tables["RALLEVIK_INFO"];
                    if (grdTable1 != null)
                    {
                        foreach (DataRow row in grdTable1.Rows)
                        {
                            // The cast unboxes the cell, so the column must hold a ushort. The
                            // loop stops at the first running driver found.
                            if (row["RUNNING_STATE"] != null
                                && (ushort)row["RUNNING_STATE"] != 0)
                            {
                                ExistOptionDriver = true;
                                break;
                            }
                        }
                    }
                }
            }

            // CPU情報は取得して欲しくない為、本IFを使用する
            return FWUpdateIF.GetStateData(ConnectionID, out ds);
        }

        /// <summary>
        /// FW更新禁止状態取得完了処理
        /// </summary>
        /// <param name="e">非同期プロセスコントロール</param>
        private void AsyncSuccessProcess_GetUnitProhibitedStatus(AsyncProcessControl e)
        {
            //情報更新
            this.m_dataSet = e.ds;
            // The fetched DataSet replaces the stored one before the redraw, so SetView reads the
            // new state.
            this.SetView();
        }

        /// <summary>
        /// FW更新禁止状態設定処理
        /// </summary>
        /// <param name="e">非同期プロセスコントロール</param>
        /// <param name="ds">取得データ</param>
        /// <returns>成功/失敗</returns>
        private bool BLInterfaceCall_SetUnitProhibitedStatus(AsyncProcessControl e, out DataSet ds)
        {
            bool apiResult = false;

            // Status 0 selects the lock request; every other value selects the unlock request.
            // Both pass the password from the dialog, and the device's reply comes back in ds.
            if (ProhibitedStatus == 0)
            {
                // FW更新禁止設定
                apiResult = FWUpdateIF.SetLockFWUdate(ConnectionID, Password, out ds);
            }
            else
            {
                // FW更新禁止解除設定
                apiResult = FWUpdateIF.SetUnLockFWUpdate(ConnectionID, Password, out ds);
            }

            return apiResult;
        }

        /// <summary>
        /// FW更新禁止状態設定完了処理
        /// </summary>
        /// <param name="e">非同期プロセスコントロール</param>
        private void AsyncSuccessProcess_SetUnitProhibitedStatus(AsyncProcessControl e)
        {
            string warningMessage = string.Empty;
            // 装置からのメッセージを取得
            DataAccessLayerMessage msg = DataAccessLayerMessage.GetMessage(e.ds);
            // A message from the device means the requested state already held. Each of the two
            // flags is checked on its own, so both warnings could appear in turn. Without a
            // message, the change is reported as done.
            if (msg != null)
            {   // メッセージあり(メッセージ通知)
                if (msg.IsFWUpdateAlreadyDisable)
                {   // リクエストデータと装置状態が同じ場合(既に更新禁止済み)
                    warningMessage = Properties.Messages.DiagnoseFWUpdateManageControl_SetUnitProhibitedStatus_AlreadyDisable;
                    GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowWarning(this, warningMessage);
                }
                if (msg.IsFWUpdateAlreadyEnable)
                {   // リクエストデータと装置状態が同じ場合(既に更新許可済み)
                    warningMessage = Properties.Messages.DiagnoseFWUpdateManageControl_SetUnitProhibitedStatus_AlreadyEnable;
                    GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowWarning(this, warningMessage);
                }
            }
            else
            {   // メッセージなし
                string message = string.Empty;
                // Status 0 reports prohibition success and 1 reports release success. Any other
                // value leaves the message empty. The state is then fetched again so the display
                // shows the device's new value.
                if (ProhibitedStatus == 0)
                {
                    message = Properties.Messages.DiagnoseFWUpdateManageControl_SetUnitProhibitedStatus_Prohibition_Success;
                }
                else if (ProhibitedStatus == 1)
                {
                    message = Properties.Messages.DiagnoseFWUpdateManageControl_SetUnitProhibitedStatus_ProhibitionRelease_Success;
                }
                GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowInformation(this, message);
            }

            //FW更新禁止状態取得処理実行
            GetUnitProhibitedStatus();
        }

        /// <summary>
        /// リソース開放関数
        /// </summary>
        /// <param name="disposing">マネージャリリースフラグ</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are disposed only on an explicit Dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 画面のデザイン処理
        /// </summary>
        private void InitializeComponent()
        {
            this.m_textProhibitedStatus = new System.Windows.Forms.Label();
            this.m_buttonUpdateProhibition = new System.Windows.Forms.Button();
            this.m_labelFirmwareUpdate = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_labelCaptionFirmwareUpdate = new System.Windows.Forms.Label();
            this.m_labelProhibitedStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_textProhibitedStatus
            // 
            this.m_textProhibitedStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_textProhibitedStatus.Location = new System.Drawing.Point(17, 81);
            this.m_textProhibitedStatus.Name = "m_textProhibitedStatus";
            this.m_textProhibitedStatus.Size = new System.Drawing.Size(120, 20);
            this.m_textProhibitedStatus.TabIndex = 0;
            this.m_textProhibitedStatus.Text = "XXX";
            this.m_textProhibitedStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_buttonUpdateProhibition
            // 
            this.m_buttonUpdateProhibition.Location = new System.Drawing.Point(143, 81);
            this.m_buttonUpdateProhibition.Name = "m_buttonUpdateProhibition";
            this.m_buttonUpdateProhibition.Size = new System.Drawing.Size(164, 20);
            this.m_buttonUpdateProhibition.TabIndex = 2;
            this.m_buttonUpdateProhibition.Text = "XXX";
            this.m_buttonUpdateProhibition.UseVisualStyleBackColor = true;
            this.m_buttonUpdateProhibition.Click += new System.EventHandler(this.ClickUpdateProhibitionButton);
            // 
            // m_labelFirmwareUpdate
            // 
            this.m_labelFirmwareUpdate.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.m_labelFirmwareUpdate.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_labelFirmwareUpdate.Location = new System.Drawing.Point(15, 10);
            this.m_labelFirmwareUpdate.Name = "m_labelFirmwareUpdate";
            this.m_labelFirmwareUpdate.Size = new System.Drawing.Size(642, 19);
            this.m_labelFirmwareUpdate.TabIndex = 0;
            this.m_labelFirmwareUpdate.Text = "XXX";
            this.m_labelFirmwareUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelCaptionFirmwareUpdate
            // 
            this.m_labelCaptionFirmwareUpdate.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.m_labelCaptionFirmwareUpdate.Location = new System.Drawing.Point(15, 41);
            this.m_labelCaptionFirmwareUpdate.Name = "m_labelCaptionFirmwareUpdate";
            this.m_labelCaptionFirmwareUpdate.Size = new System.Drawing.Size(480, 20);
            this.m_labelCaptionFirmwareUpdate.TabIndex = 0;
            this.m_labelCaptionFirmwareUpdate.Text = "XXXXXXXXXXXXXXXX";
            // 
            // m_labelProhibitedStatus
            // 
            this.m_labelProhibitedStatus.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.m_labelProhibitedStatus.Location = new System.Drawing.Point(15, 61);
            this.m_labelProhibitedStatus.Name = "m_labelProhibitedStatus";
            this.m_labelProhibitedStatus.Size = new System.Drawing.Size(498, 20);
            this.m_labelProhibitedStatus.TabIndex = 0;
            this.m_labelProhibitedStatus.Text = "XXXXXXXXXXXXXXXX";
            // 
            // DiagnoseFWUpdateManageControl
            // 
            this.Controls.Add(this.m_labelProhibitedStatus);
            this.Controls.Add(this.m_labelCaptionFirmwareUpdate);
            this.Controls.Add(this.m_labelFirmwareUpdate);
            this.Controls.Add(this.m_buttonUpdateProhibition);
            this.Controls.Add(this.m_textProhibitedStatus);
            this.Name = "DiagnoseFWUpdateManageControl";
            this.Size = new System.Drawing.Size(672, 497);
            this.ResumeLayout(false);
        }

        #region プライベート関数
        /// <summary>
        /// 情報セット
        /// </summary>
        private void SetView()
        {
            // The display changes only when data is stored and FWU_INFO has exactly one row. A
            // missing table, or zero or several rows, leaves the labels and ProhibitedStatus
            // untouched.
            if (this.m_dataSet != null)
            {
                // FW更新禁止状態取得状態
                System.Data.DataTable table = this.m_dataSet.Tables["FWU_INFO"];
                if (table != null && table.Rows.Count == 1)
                {
                    System.Data.DataRow row = table.Rows[0];
                    // 更新禁止関連情報セット
                    this.SetFirmwareUpdateStatus(row);
                }
            }
        }

        /// <summary>
        /// FW更新関連状態のセット
        /// </summary>
        /// <param name="blRow">FW更新(BL)取得データ行</param>
        private void SetFirmwareUpdateStatus(System.Data.DataRow blRow)
        {
            // 更新禁止状態
            this.ProhibitedStatus = 0;
            // A null STATUS is read as 0, and Field<ushort> needs the column to hold a ushort.
            if (!blRow.IsNull("STATUS"))
            {
                this.ProhibitedStatus = blRow.Field<ushort>("STATUS");
            }
            // 更新禁止状態を元にコントロールの状態設定
            if (DiagnoseCommon.ProhibitedStatus2Resource.ContainsKey(this.ProhibitedStatus))
            {
                // 更新禁止状態
                this.m_textProhibitedStatus.Text = DiagnoseCommon.ProhibitedStatus2Resource[this.ProhibitedStatus];
            }
            // A status missing from either dictionary leaves that control's text as it was;
            // ProhibitedStatus still takes the new value.
            if (DiagnoseCommon.ProhibitedStatusChange2Resource.ContainsKey(this.ProhibitedStatus))
            {
                // 更新禁止状態変更ボタン
                this.m_buttonUpdateProhibition.Text = DiagnoseCommon.ProhibitedStatusChange2Resource[this.ProhibitedStatus];
            }
        }
        #endregion

        #region 独自追加
        /// <summary>
        /// FW更新禁止状態設定処理
        /// </summary>
        public bool UpdateProhibition()
        {
            //変更実行と同時に状態取得するため、双方の処理を非同期プロセスに含める
            string infoMessage = string.Empty;
            string errMessage = string.Empty;

            // Status 0 picks the prohibition captions and 1 the release captions, for example
            // "executing" and "failure". Other values leave both empty. The get-process control is
            // passed along so the state read can run with the change.
            if (ProhibitedStatus == 0)
            {
                infoMessage = Properties.Messages.DiagnoseFWUpdateManageControl_SetUnitProhibitedStatus_Prohibition_Executing;
                errMessage = Properties.Messages.DiagnoseFWUpdateManageControl_SetUnitProhibitedStatus_Prohibition_Failure;
            }
            else if (ProhibitedStatus == 1)
            {
                infoMessage = Properties.Messages.DiagnoseFWUpdateManageControl_SetUnitProhibitedStatus_ProhibitionRelease_Executing;
                errMessage = Properties.Messages.DiagnoseFWUpdateManageControl_SetUnitProhibitedStatus_ProhibitionRelease_Failure;
            }

            AsyncProcessControl apcForSet = new AsyncProcessControl()
            {
                page = this,
                caption = infoMessage,
                blIf = BLInterfaceCall_SetUnitProhibitedStatus,
                successAfterProcess = AsyncSuccessProcess_SetUnitProhibitedStatus,
                failedDefaultMessage = errMessage,
            };

            AsyncProcessControl apcForGet = new AsyncProcessControl()
            {
                page = this,
                caption = Properties.Messages.DiagnoseFWUpdateManageControl_GetUnitProhibitedStatus_Executing,
                blIf = BLInterfaceCall_GetUnitProhibitedStatus,
                successAfterProcess = AsyncSuccessProcess_GetUnitProhibitedStatus,
            };


            bool apiResult = false;

            // The loop repeats while AsyncProecess leaves doNextPrrocess true. The method returns
            // the result of the last call, or false if the loop body never runs.
            while (apcForSet.doNextPrrocess)
            {
                apiResult = DiagnoseProcess.AsyncProecess(ref apcForSet, apcForGet);
            }

            return apiResult;


        }
        #endregion 独自追加
    }
}
