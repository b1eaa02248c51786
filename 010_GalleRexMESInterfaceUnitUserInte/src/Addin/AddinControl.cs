/*
 * Implements a page that lists registered tool add-ins, adds one from a chosen folder, removes a
 * selected one, and opens a version sheet for a row. Initialize builds m_tableAddinsList with the
 * columns DEV_NM, STT and RALLEVIK_ID, and wraps it in an unfiltered DataView, so a grid row index
 * is also a table row index. The grid runs in virtual mode with a fixed row count, and
 * CellValueNeededAddinsDataGridView reads each cell from that view. EnterPage creates empty slot
 * rows, then DataToView fills the first slots from AMAddinInfoIF.GetAddinInfo and records how many
 * are filled in m_toolAddinCount. The add and remove flows each run a check, a confirmation, a
 * ProgressForm job and a result dialog, and every confirmed remove or accepted folder ends with
 * DataToView.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using CommonInterface = GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Addin
{
    /// <summary>
    /// アドイン登録画面
    /// </summary>
    public partial class AddinControl : PageControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AddinControl()
        {
            // Must run first, because Initialize reads the columns and the grid that
            // InitializeComponent creates.
            InitializeComponent();

            // 初期化
            Initialize();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
           
            // The add button is made the page's accept button and the close button its cancel
            // button.
            AcceptButton = m_buttonAddAddin;
            CancelButton = m_buttonClose;

            //m_optionDriverIdを設定
            m_columnElementAccessDevice.DataPropertyName = "DEV_NM";    //アクセス機器名称
            // Each DataPropertyName here also becomes a DataTable column name below, and
            // CellValueNeededAddinsDataGridView looks values up by these names.
            m_columnElementAddinStatus.DataPropertyName = "STT";        //インストール状態
            m_optionDriverId.DataPropertyName = "RALLEVIK_ID";               //ツールアドインID
      
            //m_tableAddrinsListの設定
            m_tableAddinsList = new DataTable();
            // Columns are added in the order DEV_NM, STT, RALLEVIK_ID, and DataToView writes its
            // ItemArrays in that same positional order.
            m_tableAddinsList.Columns.Add(m_columnElementAccessDevice.DataPropertyName,typeof(string));
            // The ushort types here are what make the (ushort) casts on STT and RALLEVIK_ID valid
            // elsewhere.
            m_tableAddinsList.Columns.Add(m_columnElementAddinStatus.DataPropertyName, typeof(ushort));
            m_tableAddinsList.Columns.Add(m_optionDriverId.DataPropertyName, typeof(ushort));

            // The view has no sort and no filter, so view index N is always table row N. The grid,
            // the remove checks and the version click all rely on that.
            m_viewAddinsList = new DataView(m_tableAddinsList);

            //m_addinDataGridViewの設定
            m_addinDataGridView.RowCount = AddinMaxCount;
        }

        /// <summary>
        /// リソースを読み込みます。
        /// </summary>
        public override void LoadResource()
        {
            // The general UI resources are applied to this control first.
            System.Resources.ResourceManager resourcesUI = Properties.Resources.ResourceManager;
            ResourceHelper.LoadResource(resourcesUI, this);

            // The RALLEVIK-specific resources are applied second, through the same helper.
            System.Resources.ResourceManager resourcesRALLEVIK = Properties.ResourcesForRALLEVIK.ResourceManager;
            ResourceHelper.LoadResource(resourcesRALLEVIK, this);
        }

        /// <summary>
        /// ページの開始処理を行います。
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        public override void EnterPage(PageData pageData)
        {
            // アドインリスト作成
            CreateDataTriggerList();
            // データ反映
            DataToView();
        }

        /// <summary>
        /// アドインリスト作成
        /// </summary>
        private void CreateDataTriggerList()
        {
            // Each iteration appends one blank row, all DBNull, so the table has a slot for every
            // grid row up to AddinMaxCount. DataToView only overwrites these slots by index and
            // never adds rows.
            for (int iLoop = 0; iLoop < AddinMaxCount; ++iLoop)
            {
                // Rows.Add() with no arguments creates a row whose three columns are all null.
                m_tableAddinsList.Rows.Add();
            }
        }

        /// <summary>
        /// 値のリクエストイベント（アドイン機能の一覧表を更新）
        /// </summary>
        /// <param name="sender">リクエストを送信したオブジェクト</param>
        /// <param name="e">セルの位置と値を取得する情報</param>
        private void CellValueNeededAddinsDataGridView(object sender, DataGridViewCellValueEventArgs e)
        {
            //リストの行数を超えていたら処理をしない
            if (e.RowIndex < m_viewAddinsList.Count)
            {
                //指定した行を取得
                DataRowView rowView = m_viewAddinsList[e.RowIndex];
                //指定した行のDataRowを取得
                DataRow row = rowView.Row;

                //バージョン表示ボタンなら
                if (e.ColumnIndex == m_columnElementVersionInfo.Index)
                {
                    // The version column has no DataPropertyName in either file, so it cannot use
                    // the name lookup further down. Every row inside the view gets the button
                    // caption, including empty slots, and the early return skips that lookup.
                    e.Value = Properties.ResourcesForRALLEVIK.AddinControl_m_columnElementVersionInfo_CellValue;
                    return;
                }
                else
                {
                    //ツールアドインのとき
                    if((e.RowIndex < m_toolAddinCount) && (e.ColumnIndex == m_columnElementAddinStatus.Index))
                    {
                        // Only filled slots (index below m_toolAddinCount) get their numeric STT
                        // turned into display text. For example, with m_toolAddinCount 2, rows 0
                        // and 1 show the converted status text and row 2 falls through to the raw
                        // lookup.
                        string value;
                        //インストール状態を更新
                        ConvertInstallState(row,out value);

                        e.Value = value; 
                    }
                    else
                    {
                        // Covers the name column, the hidden ID column and status in unfilled
                        // slots. For a cleared slot the value is DBNull, so the cell shows empty.
                        e.Value = row[m_addinDataGridView.Columns[e.ColumnIndex].DataPropertyName];
                    }
                
                }

            }
        }

        /// <summary>
        /// アドインの状態に合わせて表示を更新
        /// </summary>
        /// <param name="row">DataRow</param>
        /// <param name="statusCellValue">インストール状態</param>
        private void ConvertInstallState(DataRow row, out string statusCellValue)
        {
            //インストール状態を取得
            if (!row.IsNull("STT"))
            {
                // The cast depends on STT being declared as ushort in Initialize. DataToView
                // copies the source value in as-is, so the table column type has to accept it.
                ushort status = (ushort)row["STT"];

                //アドインの存在確認
                if (AMInstallState.Enable == status)
                {
                    // Only the two known states get localized text. Any other ushort value falls
                    // through to AMValue.NotSetString, the same text used for a null STT.
                    statusCellValue = Properties.ResourcesForRALLEVIK.AddinControl_m_columnElementAddinStatus_CellValue_CanUse;
                }
                else if (AMInstallState.Disable == status)
                {
                    statusCellValue = Properties.ResourcesForRALLEVIK.AddinControl_m_columnElementAddinStatus_CellValue_CanNotUse;
                }
                else
                {
                    statusCellValue = AMValue.NotSetString;
                }
            }
            else
            {
                //取得出来なければ、”-”
                statusCellValue = AMValue.NotSetString;
            }
        }

        /// <summary>
        /// 追加・削除処理後の画面ビューの更新処理
        /// </summary>
        private void DataToView()
        {
            // GetAddinInfo's result is held in m_amTable. It is read only when ret is true.
            bool ret = AMAddinInfoIF.GetAddinInfo(out m_amTable);
            ushort i = 0;

            // Empties every row first, so rows past the new count do not keep earlier add-ins.
            foreach (DataRow clearRow in m_tableAddinsList.Rows)
            {
                // Three DBNull values, one for each of the three columns created in Initialize.
                // Every slot is cleared, not only the used ones, so removing an add-in leaves no
                // stale row at the end of the list.
                clearRow.ItemArray = new object[] { DBNull.Value, DBNull.Value, DBNull.Value };
            }

            if (ret)
            {
                DataRow row;
                //取得出来たら
                foreach (DataRow amRow in m_amTable.Rows)
                {
                    // Source rows map to slots by position: the first add-in goes to slot 0, the
                    // second to slot 1, and so on.
                    row = m_tableAddinsList.Rows[i];

                    // The name column uses the Japanese device name when the current culture name
                    // equals "ja-JP". Any other culture uses the English name.
                    if (CommonInterface.LanguageInfoDataIf.GetCultureName().Equals("ja-JP"))
                    {
                        // The array order must match the column order added in Initialize: DEV_NM,
                        // STT, RALLEVIK_ID.
                        row.ItemArray = new object[]{   
                                                        amRow["PD_NM_JP"],   //アクセス機器名称(日本語)
                                                        amRow["STT"],        //インストール状態
                                                        (ushort)amRow["RALLEVIK_ID"]         //ツールアドインID
                                                    };
                    }
                    else
                    {
                        row.ItemArray = new object[]{
                                                        amRow["PD_NM_EN"],   //アクセス機器名称(英語)
                                                        amRow["STT"],        //インストール状態
                                                        (ushort)amRow["RALLEVIK_ID"]         //ツールアドインID
                                                    };
                    }

                    i++;

                }

                // The count of copied rows marks where filled slots end. For example, 3 source
                // rows give m_toolAddinCount 3, slots 3 and later stay DBNull, and
                // CellValueNeededAddinsDataGridView converts status only for rows 0 to 2.
                m_toolAddinCount = i;
                // In virtual mode the grid keeps no values of its own. Invalidate makes it raise
                // CellValueNeeded again, so the refreshed table becomes visible.
                m_addinDataGridView.Invalidate();
            }
            else
            {
                //取得出来なければデータ無し
                m_toolAddinCount = 0;
                // On a failed read the slots stay cleared from the loop above, and a count of 0
                // stops any status conversion.
                m_addinDataGridView.Invalidate();
            }
        }
        

        /// <summary>
        /// ページを終了可能かの問い合わせが発生したときのハンドラです。
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        /// <returns>行ってよい場合はtrue、悪い場合はfalseを返します。</returns>
        public override bool CanLeavePage(PageData pageData)
        {
            // 常に true
            return CanLeavePageOK();
        }

        /// <summary>
        /// 画面終了処理を行います。
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        public override void LeavePage(PageData pageData)
        {
            // Leaving this page always reports OK to the page framework; nothing is saved or
            // checked here.
            PageResult = PageResult.OK;
        }
      

        /// <summary>
        /// ページを終了可能かの問い合わせが発生したときのハンドラです。
        /// </summary>
        /// <returns>行ってよい場合はtrue、悪い場合はfalseを返します。</returns>
        private static bool CanLeavePageOK()
        {
            // 常に true
            return true;
        }

        /// <summary>
        /// Closeボタンの動作
        /// </summary>
        /// <param name="sender">リクエストを送信したオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ClickButtonClose(object sender, EventArgs e)
        {
            // Closing is signalled through the base page's event with empty arguments. This
            // handler does no cleanup or check of its own.
            OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// 削除ボタンクリックイベント
        /// </summary>
        /// <param name="sender">リクエストを送信したオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ClickButtonRemove(object sender, EventArgs e)
        {

            //現在選択されている行
            int selected = m_addinDataGridView.CurrentRow.Index;

            //指定した行を取得
            DataRowView rowView = m_viewAddinsList[selected];
            //指定した行のDataRowを取得
            DataRow row = rowView.Row;

            //現在選択している行のチェック
            bool checkListCount = false;

            //リストの範囲外
            if ((0 > selected) || (m_toolAddinCount <= selected))
            {
                // With m_toolAddinCount 2, selecting row 2 or any later row lands here, so empty
                // slots below the list are ignored.
                checkListCount = false;
            }
            //アドイン情報未登録
            else if (row.IsNull("DEV_NM"))
            {
                // A slot inside the count range but with no device name is treated as unregistered
                // and is not removed.
                checkListCount = false;
            }
            //ツールアドインID未登録
            else if (row.IsNull("RALLEVIK_ID"))
            {
                // The ID is checked too, because StartRemoveToolAddin casts RALLEVIK_ID to ushort.
                checkListCount = false;
            }
            else
            {
                // Only a row that passes all three tests reaches the confirmation dialog.
                checkListCount = true;
            }

            //削除処理
            if (checkListCount)
            {
                // The index is passed again, not the row, and StartRemoveToolAddin looks the row
                // up again through the same view.
                StartRemoveToolAddin(selected);
            }

        }

        /// <summary>
        /// アドイン登録機能削除処理
        /// </summary>
        /// <param name="selected">アドイン情報テーブルの選択項目</param>
        private void StartRemoveToolAddin(int selected)
        {
            //指定した行を取得
            DataRowView rowView = m_viewAddinsList[selected];
            //指定した行のDataRowを取得
            DataRow row = rowView.Row;

            //アドイン状態と名称
            string addinName = row[m_columnElementAccessDevice.DataPropertyName].ToString();

            //アドインの解除確認メッセージ表示
            string addinKindRemoveMessage = string.Format(Properties.MessagesForRALLEVIK.AddinControl_ConfirmRemoveAddin,
                                                               addinName);
            // Button2 makes Cancel the default, so pressing Enter without choosing does not remove
            // anything.
            DialogResult result = MessageHelper.ShowConfirm(this,
                                                            addinKindRemoveMessage, 
                                                            MessageBoxButtons.OKCancel,
                                                            MessageBoxDefaultButton.Button2);

            //OKを選択したら
            if (result == DialogResult.OK)
            {
                //アドインの解除クラスを呼び出す
                ushort rallevikID = (ushort)row[m_optionDriverId.DataPropertyName];
                //アドインの解除条件
                if (CheckCanRemoveAddin(rallevikID, addinName))
                {
                    //アドイン解除処理実行
                    DoRemoveAddin(rallevikID, addinName);
                }

                //登録可能な機能をリストに表示
                DataToView();
            }
        }

        /// <summary>
        /// アドインの解除条件
        /// </summary>
        /// <param name="rallevikID">ツールアドインID</param>
        /// <param name="addinName">ツールアドイン名称</param>
        /// <returns>操作可能ならTrue,操作不可能はFalse</returns>
        private bool CheckCanRemoveAddin(ushort rallevikID, string addinName)
        {
            // The three checks below run in order and stop at the first failure. Each failure
            // shows its own dialog before returning false.
            bool ret = false; 

            // This DataSet is passed by ref to CheckAddinExist; its contents are not read
            // afterwards in this method.
            DataSet info = new DataSet();

            //ツールアドイン情報取得
            if (!AMAddinInfoIF.CheckAddinExist(rallevikID, ref info))
            {
                string message = string.Format(Properties.MessagesForRALLEVIK.AddinControl_InfomationNotExistOptionDriver, 
                                               addinName);
                
                //ダイアログOK
                MessageHelper.ShowInformation(this, message);

                // A missing add-in stops the flow here, before the in-use and other-tool checks
                // run.
                return false;
            }

            //ツールアドインの使用状態チェック
            if (AMAddinInfoIF.IsUsedToolAddin(rallevikID, TAUse.Used))
            {
                // These are filled by CreateErrorMessage: the add-in's display name and the list
                // of devices that use it.
                string addinKindName;
                string addinDev;

                CreateErrorMessage(rallevikID,out addinKindName, out addinDev);
              
                string message = string.Format(Properties.MessagesForRALLEVIK.AddinControl_UsingToolAddin, addinKindName, addinDev);
                //ダイアログOK
                MessageHelper.ShowError(this, message);

                // Removal is refused while any device uses this add-in. The message names the
                // add-in and up to subCntMax of those devices.
                return false;
            }

            //他ツールの起動チェック
            if (CommonInterface.MutexInfoDataIf.CheckExistOtherTool())
            {
                // Another running tool also blocks removal; this check runs only after the add-in
                // is confirmed to exist and not be in use.
                string message = Properties.MessagesForRALLEVIK.AddinControl_OtherToolsRunning;

                //エラーダイアログOK
                MessageHelper.ShowError(this, message);

                return false;
            }

            // All three checks passed, so the caller may go on to DoRemoveAddin.
            ret = true;
            return ret;
        }

        /// <summary>
        /// エラーダイアログで表示するメッセージ作成
        /// </summary>
        /// <param name="rallevikID">ツールアドインID</param>
        /// <param name="addinKindName">ツールアドイン名称</param>
        /// <param name="substr">エラー文章に表示するサブメッセージ共通部分</param>
        private void CreateErrorMessage(ushort rallevikID, out string addinKindName, out string substr)
        {
            // Both out values start empty, so callers get empty strings if no name row or no
            // devices are found.
            substr = string.Empty ;
            addinKindName =string.Empty ;

            //ツールアドイン名称を取得
            DataRow[] rowName = m_tableAddinsList.Select(string.Format("RALLEVIK_ID = '{0}'",rallevikID));
            // If several rows matched, the loop would keep the last name. In practice only the
            // list's own row for this ID is expected.
            foreach (DataRow nameRow in rowName)
            {
                // The name comes from the displayed list, so it follows the same Japanese or
                // English choice made in DataToView.
                addinKindName = nameRow["DEV_NM"].ToString();
            }

            //アクセス機器
            //アドインのデバイスIDリストを取得
            List<ushort> devIdlist = new List<ushort>();
            //OpDevIdに対応するアドインのdevIDを取得
            AMAddinInfoIF.GetDevID(rallevikID, out devIdlist, TAUse.Used);

            // Maps each device's ODR value to its DEV_NM. Dictionary.Add throws if two selected
            // devices share the same ODR value.
            Dictionary<string, string> idOds = new Dictionary<string, string>();

            //アクセス機器情報を取得
            DataSet devInfoTable = new DataSet();
            // The full access-device table is loaded and then filtered once for each device ID
            // that uses the add-in.
            DeviceListFormIF.GetData(out devInfoTable);
            //アセクス機器のテーブルを保存
            DataTable deviceInfoTable = devInfoTable.Tables["ACCESS_DEVICES"];

            //devIDリスト分だけ回す
            foreach (ushort tgtDevID in devIdlist)
            {

                // The device ID is quoted in the filter expression. Each selected row adds one
                // ODR/name pair to idOds.
                string sSel = string.Format("DEV_ID = '{0}'",tgtDevID);

                //addinのTableのdevIdと一対一のものを取得
                DataRow[] rows = deviceInfoTable.Select(sSel);

                //deviceInfoの中で選択された行の数だけ回す
                foreach (DataRow row in rows)
                {
                    // ODR becomes the key and the device name the value; both are later passed to
                    // the sub-message format.
                    idOds.Add(row["ODR"].ToString(), row["DEV_NM"].ToString());
                }
            }


            //エラーメッセージのサブメッセージを作成
            Hashtable subMsgItems = new Hashtable();
            // This hashtable is filled but not read anywhere in the method.
            subMsgItems.Add("STRING", "");

            string subMsg = string.Empty;

            //表示数分だけ追加
            int cnt;
            // over records that more devices exist than will be listed, so an ellipsis line can be
            // appended.
            bool over = false;

            //件数が上限より少ない場合はカウント分だけ回す
            if (idOds.Count <= subCntMax)
            {
                // With subCntMax 5, a list of 3 devices prints all 3.
                cnt = idOds.Count;
            }
            //上限以上の場合は上限件分だけ
            else
            {
                // With 7 devices, only 5 are printed, and over makes the text end with an
                // ellipsis.
                cnt = subCntMax;
                over = true;
            }

            // dispCnt counts entries already written, so the loop stops once cnt lines are built.
            int dispCnt = 0;
            foreach (KeyValuePair<string, string> dic in idOds)
            {
                if (dispCnt >= cnt)
                {
                    break;
                }
                // Each entry formats ODR, device name and the device-summary title into one line
                // of the sub-message.
                subMsg += string.Format(Properties.ToolErrorsSubMsg.SUBMSG_0x0310, dic.Key, dic.Value, Properties.Resources.AccessDeviceSummaryControl_m_labelTitle_Text);

                // Entries are separated by a blank line; the trailing breaks are trimmed below.
                subMsg += "\n\n";
                ++dispCnt;
            }

            //件数超過
            if (over)
            {
                // A single ellipsis line tells the user that more devices use the add-in than are
                // shown.
                subMsg += "…\n";
            }

            //最後の改行が残らないように取り除く
            substr = subMsg.TrimEnd('\n');


            
        }

        /// <summary>
        ///  アドイン解除処理
        /// </summary>
        /// <param name="rallevikID">ツールアドインID</param>
        /// <param name="rallevikKindName">ツールアドイン名称</param>
        private void DoRemoveAddin(ushort rallevikID, string rallevikKindName)
        {
            // The ProgressForm result overwrites these two defaults after the dialog closes.
            bool ret = false;
            DataSet errorSet = new DataSet();

            // ProgressForm shows a modal progress window while the DoWork handler performs the
            // actual removal.
            using (ProgressForm progress = new ProgressForm())
            {
                // ウィンドウタイトル
                progress.Text = Properties.Resources.BaseForm_Text;
                // キャプション
                progress.Caption = Properties.MessagesForRALLEVIK.AddinControl_Remove_Executing;
                // アドインの削除処理
                progress.Argument = new object[] {rallevikID};
                // The handler must be attached before ShowDialog, because ShowDialog is what runs
                // the work.
                progress.DoWork += this.DoWorkRemoveAddin;
                // ShowDialog blocks here, so the Result read below happens only after the work has
                // finished.
                progress.ShowDialog(this);
                // アドインの解除成功・失敗
                object[] result = (object[])progress.Result;
                // The layout [bool, DataSet] comes from DoWorkRemoveAddin and must match it.
                ret = (Boolean)result[0];
                errorSet = (DataSet)result[1];
            }

            // Success shows the name captured before removal, because the row itself is rebuilt
            // afterwards by DataToView.
            if (ret)
            {
                //アドイン解除完了メッセージ表示
                string addinKindFinishMessage = string.Format(Properties.MessagesForRALLEVIK.AddinControl_InfomationRemoveFinish,
                                                                   rallevikKindName);
                MessageHelper.ShowInformation(this, addinKindFinishMessage);
            }
            else
            {
                //アドイン解除処理失敗
                MessageHelper.ShowError(this, errorSet, Properties.MessagesForRALLEVIK.DefaultToolErrorMsg_0902);
            }
        }

        /// <summary>
        /// アドインを解除する処理(ProgressFormの処理関数)
        /// </summary>
        /// <param name="sender">リクエストを送信したオブジェクト</param>
        /// <param name="e">アドインの解除のステータスを伝えるDoWorkEventArgs</param>
        private void DoWorkRemoveAddin(object sender, DoWorkEventArgs e)
        {
            // The layout [rallevikID] must match progress.Argument set in DoRemoveAddin.
            object[] argument = (object[])e.Argument;
            // The unboxing cast requires the boxed value to be exactly ushort, which DoRemoveAddin
            // supplies.
            ushort rallevikID = (ushort)argument[0];

            DataSet errorSet = new DataSet();

            // The removal call fills errorSet on failure, and DoRemoveAddin passes that set to the
            // error dialog.
            Boolean ret = AMAddinInfoIF.RemoveAddin(rallevikID, ref errorSet);
            // Result layout [bool success, DataSet errors] is unpacked by index in DoRemoveAddin.
            e.Result = new object[] { ret, errorSet};
            
        }


        /// <summary>
        /// 追加ボタンクリックイベント
        /// </summary>
        /// <param name="sender">リクエストを送信したオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ClickButtonAdditional(object sender, EventArgs e)
        {
            //フォルダブラウザダイアログ
            using (FolderBrowserDialog f = new FolderBrowserDialog())
            {
                //ダイアログのタイトル表示変更
                f.Description = Properties.ResourcesForRALLEVIK.AddinControl_AddToolAddinDialog_Description;
                //「新しいフォルダーの作成」ボタンを表示する
                f.ShowNewFolderButton = true;

                // A folder, not a file, is chosen; its full path is what the add process receives.
                DialogResult r = f.ShowDialog(this);

                // Cancelling the dialog leaves the list untouched, and DataToView is not called.
                if (DialogResult.OK == r)
                {
                    // The selected folder path goes unchanged into the checks and then
                    // PrepareAddToolAddin.
                    string filePath = f.SelectedPath;
                    //ファイルパスチェック
                    if (CheckFilePath(filePath))
                    {
                        //フォルダを選択の時
                        PrepareAddToolAddin(filePath);
                        //データをビューに反映
                        DataToView();
                    }
                   
                }
            }

        }

        /// <summary>
        /// ファイルパスを取込可能か確認
        /// </summary>
        /// <param name="filePath">追加を行うアドインのフォルダパス</param>
        /// <returns>失敗で無ければTrue,失敗の場合はfalse</returns>
        private bool CheckFilePath(string filePath)
        {
            // Starts as success; only a failed project-file check turns it false.
            bool ret = true;

            // Set by CheckOpenProjectFile and used only when that check fails.
            ulong errorCode;

            //開くファイルのチェック
            bool fileCheck = CheckOpenProjectFile(filePath, out errorCode);

            //失敗であれば、ダイアログを表示
            if (!fileCheck)
            {
                // The numeric code is wrapped in an error set for MessageHelper. The using block
                // disposes it once the dialog closes.
                using (DataSet errorSet = MessageHelper.MakeErrorSet(errorCode, 0))
                {
                    // An empty default message is passed, so the shown text comes from the error
                    // set built from the code.
                    MessageHelper.ShowError(this, errorSet, string.Empty);
                }
                // A failed path check stops the add flow in ClickButtonAdditional before
                // PrepareAddToolAddin runs.
                ret = false;

            }

            // Only true lets the caller go on to PrepareAddToolAddin.
            return ret;
        }


        /// <summary>
        /// ファイル読み込みチェック
        /// </summary>
        /// <param name="filePath">フォルダのパス</param>
        /// <param name="errorCode">エラーコード</param>
        /// <returns> チェックOKならTrue, チェック失敗はfalse</returns>
        private bool CheckOpenProjectFile(string filePath, out ulong errorCode)
        {
            // Stays true unless a check fails; errorCode stays 0 in that case.
            bool ret = true;
            errorCode = 0;

            // パス名長さチェック 文字数
            if (!CheckPathLength(filePath))
            {
                //アドインのパス名が上限長以上 (0x411D)
                errorCode = 0x411D;
                // Path length is the only check currently applied to the chosen folder.
                ret = false;
            }

            // errorCode is meaningful only when this returns false.
            return ret;
        }

        /// <summary>
        /// ドキュメントパス名チェック
        /// </summary>
        /// <param name="path">ドキュメントパス名</param>
        /// <returns>チェック合格であればTrue、違反はFalse</returns>
        private static bool CheckPathLength(string path)
        {
            // Stays true unless the length reaches the limit.
            bool ret = true;

            // The length used is whatever ItemHelper.GetStringLength reports for the path, not
            // necessarily path.Length.
            int fullPathLength = ItemHelper.GetStringLength(path);
            // The comparison is inclusive: a length of exactly 200 fails, so at most 199 passes.
            if (PathMaxLength <= fullPathLength)
            {
                ret = false;
            }

            // True means the path is short enough.
            return ret;
        }

        /// <summary>
        /// アドイン登録機能を確認
        /// </summary>
        /// <param name="filePath">追加を行うアドインのフォルダパス</param>
        private void PrepareAddToolAddin(string filePath)
        {
            // Receives error details from PrepareAddAddin; these are read only on failure.
            DataSet error = new DataSet();

            string rallevikKindName;
            ushort rallevikId;
            // Preparation reads the folder and returns the add-in's kind name and ID. Those values
            // drive the confirmation text and the duplicate check.
            bool result = AMAddinInfoIF.PrepareAddAddin(filePath, out rallevikKindName, out rallevikId, ref error);

            // The add itself happens in DoAddAddin, only after confirmation and the state checks.
            if (result)
            {
                //アドイン追加実行
                CheckDoAddAddin(filePath, rallevikKindName, rallevikId);
            }
            else
            {
                //追加準備失敗
                MessageHelper.ShowError(this, error, Properties.MessagesForRALLEVIK.DefaultToolErrorMsg_0903);
            }

        }

        /// <summary>
        /// アドイン追加登録の経過
        /// </summary>
        /// <param name="filePath">アドインのFilepath</param>
        /// <param name="rallevikKindName">ツールアドイン種類名</param>
        /// <param name="rallevikID">ツールアドインID</param>
        private void CheckDoAddAddin(string filePath, string rallevikKindName, ushort rallevikID)
        {
            //追加確認メッセージ表示
            string addinKindConfirmMessage = string.Format(Properties.MessagesForRALLEVIK.AddinControl_ConfirmAddAddin,
                                                               rallevikKindName);
            // Cancel is the default button, so pressing Enter does not start the add.
            DialogResult result = MessageHelper.ShowConfirm(this, 
                                                            addinKindConfirmMessage, 
                                                            MessageBoxButtons.OKCancel,
                                                            MessageBoxDefaultButton.Button2);

            //OKを選択したら
            if (result == DialogResult.OK)
            {
                //アドイン追加可能かのチェック（インストーラの上書き防止）
                bool addInAdd = CheckAddinState(rallevikKindName, rallevikID);

                // False means CheckAddinState already showed its own error, so nothing more
                // happens here.
                if (addInAdd)
                {
                    //アドイン追加完了実行
                    DoAddAddin(filePath, rallevikKindName);
                }


            }
        }

        /// <summary>
        /// アドインインストールの上書き防止
        /// </summary>
        /// <param name="rallevikKindName">ツールアドイン種類名</param>
        /// <param name="rallevikID">ツールアドインID</param>
        /// <returns>抵触無ければTrue、抵触であればFalse</returns>
        private bool CheckAddinState(string rallevikKindName, ushort rallevikID)
        {
            // Stays true unless the duplicate check or the limit check fails.
            bool ret = true;

            //選択したアドインが既に登録されているのかチェック
            bool existToolAddin = CheckExistToolAddin(rallevikID);
            if (existToolAddin)
            {
                // A duplicate ID is reported with the kind name and stops the add before the limit
                // is checked.
                string message = string.Format(Properties.MessagesForRALLEVIK.AddinControl_CannotOverwriteAddin, rallevikKindName);
                MessageHelper.ShowError(this, message);
                return false;
            }

            //アドイン登録数が最大値を超えていないかチェック
            bool check = CheckToolAddinOverLimit();
            if (!check)
            {
                // The message shows the configured maximum, AMValue.MaxAddinNum.
                string message = string.Format(Properties.MessagesForRALLEVIK.AddinControl_OverAddinNum, AMValue.MaxAddinNum);
                MessageHelper.ShowError(this, message);
                return false;
            }

            // Only reached when both checks pass.
            return ret;
        }

        /// <summary>
        /// 選択したアドインが既に登録されているかチェック
        /// </summary>
        /// <param name="rallevikID">ツールアドインID</param>
        /// <returns>登録済みならTrue,登録されていなければFalse</returns>
        private static bool CheckExistToolAddin(ushort rallevikID)
        {
            // Stays false unless an ID matches or the info cannot be read.
            bool ret = false;

            System.Data.DataTable info;

            // Reads fresh info from the add-in layer rather than the grid table, so this check
            // does not depend on DataToView having run.
            bool getInfo = AMAddinInfoIF.GetAddinInfo(out info);

            if (getInfo)
            {
                // Every row is checked without an early exit; any match sets ret to true.
                foreach (DataRow row in info.Rows)
                {
                    if (!row.IsNull("RALLEVIK_ID"))
                    {
                        // The unboxing requires RALLEVIK_ID to be stored as ushort in the returned
                        // table.
                        if (rallevikID == (ushort)row["RALLEVIK_ID"])
                        {
                            //選択したアドインが登録済み
                            ret = true;
                        }
                    }
                }
            }
            else
            {
                //アドイン情報取得失敗
                ret = true;
            }
            

            // True blocks the add. When the info could not be read, the add-in is also reported as
            // registered, so adding is refused.
            return ret;
        }

        /// <summary>
        /// アドイン登録数が最大値未満かチェック
        /// </summary>
        /// <returns>追加可能ならTrue、最大値に達していればFalse</returns>
        private static bool CheckToolAddinOverLimit()
        {
            // Stays false unless the count is below the limit or the info cannot be read.
            bool ret = false;
            // Counts rows that have an English name, which this check treats as registered
            // add-ins.
            ushort count = 0;

            System.Data.DataTable info;

            // Fresh info again, independent of the grid's slot table.
            bool getInfo = AMAddinInfoIF.GetAddinInfo(out info);
            
            
            if (getInfo)
            {
                foreach (DataRow row in info.Rows)
                {
                    if (!row.IsNull("PD_NM_EN"))
                    {
                        // Rows with a null English name are not counted toward the limit.
                        count++;
                    }
                }

                //登録数が最大値未満なら追加可能
                if (AMValue.MaxAddinNum > count)
                {
                    // For example, with a limit of 4, three named rows allow an add, while four
                    // fail 4 > 4 and block it.
                    ret = true;
                }


            }
            else
            {
                //アドイン情報取得失敗
                ret = true;
            }

            // When the info could not be read, this returns true, so the limit does not block the
            // add.
            return ret;
        }

        /// <summary>
        /// アドイン追加完了
        /// </summary>
        /// <param name="filePath">追加を行うアドインのフォルダパス</param>
        /// <param name="rallevikKindName">ツールアドイン種類名</param>
        private void DoAddAddin(string filePath, string rallevikKindName)
        {
            // The ProgressForm result overwrites these after the dialog closes.
            bool ret = false;
            DataSet errorSet = new DataSet();

            // Same progress pattern as DoRemoveAddin, with the add handler doing the work.
            using (ProgressForm progress = new ProgressForm())
            {
                // ウィンドウタイトル
                progress.Text = Properties.Resources.BaseForm_Text;
                // キャプション
                progress.Caption = Properties.MessagesForRALLEVIK.AddinControl_Add_Executing;
                // アドインの追加処理
                progress.Argument = new object[] { filePath};
                // Must be attached before ShowDialog, which runs the work and blocks until it
                // ends.
                progress.DoWork += this.DoWorkAddAddin;
                // ShowDialog returns only after the work ends, so Result is ready on the next
                // line.
                progress.ShowDialog(this);
                // アドインの追加成功・失敗
                object[] result = (object[])progress.Result;
                // Indexes follow the [bool, DataSet] array built in DoWorkAddAddin.
                ret = (Boolean)result[0];
                errorSet = (DataSet)result[1];
            }

            // On success, the kind name from PrepareAddAddin is shown in the completion message.
            if (ret)
            {
                //アドイン追加完了メッセージ表示
                string addinKindFinishMessage = string.Format(Properties.MessagesForRALLEVIK.AddinControl_InfomationAddFinish,
                                                              rallevikKindName);
                MessageHelper.ShowInformation(this,addinKindFinishMessage);


            }
            else
            {
                // This inner test repeats the outer branch condition; the error dialog shows
                // whenever the add failed.
                if (!ret)
                {
                    //アドイン追加処理失敗
                    MessageHelper.ShowError(this, errorSet, Properties.MessagesForRALLEVIK.DefaultToolErrorMsg_0904);
                }
            }


        }

        /// <summary>
        /// アドインを追加する処理(ProgressFormの処理関数)
        /// </summary>
        /// <param name="sender">リクエストを送信したオブジェクト</param>
        /// <param name="e">アドインの追加のステータスを伝えるDoWorkEventArgs</param>
        private void DoWorkAddAddin(object sender, DoWorkEventArgs e)
        {
            // The layout [filePath] must match progress.Argument set in DoAddAddin.
            object[] argument = (object[])e.Argument;
            // ToString on the boxed string gives back the same path.
            string filePath = argument[0].ToString();

            // Filled by AddAddin on failure and sent back through e.Result.
            DataSet errorSet = new DataSet();

            // The add-in layer performs the actual add from the folder path.
            Boolean ret = AMAddinInfoIF.AddAddin(filePath, ref errorSet);
            // Result layout [bool success, DataSet errors] is unpacked by index in DoAddAddin.
            e.Result = new object[] { ret,errorSet};
        }

        /// <summary>
        /// アドインのバージョン情報のシートを開く
        /// </summary>
        /// <param name="RallevikId">ツールアドインID</param>
        private void ShowAddinsVersionInfo(ushort RallevikId)
        {

            // The using block disposes the form after its modal dialog closes.
            using (AddinVersionForm form = new AddinVersionForm())
            {
                // The ID must be set before ShowDialog so the form has it when it opens.
                form.IDopd = RallevikId;
                // Modal: the list page waits until the version sheet is closed.
                form.ShowDialog(this);
            }
        }


        /// <summary>
        /// 表示セルのリクエスト
        /// </summary>
        /// <param name="sender">リクエストを送信したオブジェクト</param>
        /// <param name="e">アドインバージョン情報のシートを開く</param>
        private void CellContentClickGridElement(object sender, DataGridViewCellEventArgs e)
        {
            // Negative row indexes, such as header clicks, are ignored.
            if (0 <= e.RowIndex)
            {
                // Only the version button column opens the sheet; clicks in other cells do
                // nothing.
                if (e.ColumnIndex == m_columnElementVersionInfo.Index)
                {
                    //指定した行を取得
                    DataRowView rowView = m_viewAddinsList[e.RowIndex];
                    //指定した行のDataRowを取得
                    DataRow row = rowView.Row;

                    // Only a filled slot has a device name. This test also guards the RALLEVIK_ID cast,
                    // on the rule that filled rows always carry an ID.
                    if (!row.IsNull(m_columnElementAccessDevice.DataPropertyName))
                    {
                        // The hidden ID column supplies the add-in ID passed to the version form.
                        ShowAddinsVersionInfo((ushort)row[m_optionDriverId.DataPropertyName]);
                    }
                }
            }
        }

        /// <summary>
        /// アドイン登録の操作完了ボタン
        /// </summary>
        private Button m_buttonAddAddin;
        /// <summary>
        /// 終了ボタン
        /// </summary>
        private Button m_buttonClose;
        /// <summary>
        /// アドイン機能一覧項目見出し
        /// </summary>
        private Label m_labelCaptionAddinList;
        /// <summary>
        /// アドイン機能一覧項目見出し
        /// </summary>
        private GroupTitleLabel m_labelSectionAddinList;
        /// <summary>
        /// アドイン登録項目見出し
        /// </summary>
        private GroupTitleLabel m_labelSectionAddAddin;
        /// <summary>
        /// セパレータ用パネル
        /// </summary>
        private Panel m_panelSeparator;
        /// <summary>
        /// アドイン登録メッセージ
        /// </summary>
        private Label m_labelCaptionAddAddin;
        /// <summary>
        /// 削除ボタン
        /// </summary>
        private Button m_buttonRemoveAddin;
        /// <summary>
        /// 要素が複数行のDataGridView
        /// </summary>
        private CustomDataGridView m_addinDataGridView;
        /// <summary>
        /// アドイン登録削除項目見出し
        /// </summary>
        private GroupTitleLabel m_labelSectionRemoveAddin;
        /// <summary>
        /// 削除項目説明文
        /// </summary>
        private Label m_labelCaptionRemoveAddin;
        /// <summary>
        /// アクセス機器列
        /// </summary>
        private DataGridViewTextBoxColumn m_columnElementAccessDevice;
        /// <summary>
        /// インストール状態列
        /// </summary>
        private DataGridViewTextBoxColumn m_columnElementAddinStatus;
        /// <summary>
        /// バージョン表示ボタン列
        /// </summary>
        private DataGridViewButtonColumn m_columnElementVersionInfo;
        /// <summary>
        /// ツールアドインID
        /// </summary>
        private DataGridViewTextBoxColumn m_optionDriverId;
    }
}
