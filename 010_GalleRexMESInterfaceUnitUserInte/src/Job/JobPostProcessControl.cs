/*
 * Shows and maintains the post-process action list of one job as a fixed set of numbered slots in
 * a virtual-mode grid, together with the maximum slot count and the post-process error notice
 * setting. EnterPage seeds ten slots; DataToView then pulls the job's DataSet from
 * PostRoutineFormIF by Infomation.ID, resizes the slots to the stored maximum and overlays each
 * non-deleted ACT row on the slot its ODR points to. Editing, deleting, moving rows, changing the
 * maximum and the error dialog all push the DataSet back with ViewToData and, except for moves,
 * reload it with DataToView. CanLeavePage also calls ViewToData first. It then validates, commits
 * or cancels, depending on whether the page is being switched or the dialog is being closed with
 * OK or Cancel. m_editing records any change made here and feeds IsEditing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using System.Windows.Forms;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// ジョブタブ・PostProcessページコントロールクラスです。
    /// </summary>
    public partial class JobPostProcessControl : PageControl
    {
        /// <summary>
        /// Validating発生時の吹き出し表示中に他エリアの吹き出しを表示しないための
        /// ハンドラを格納するデリゲートです。
        /// </summary>
        /// <param name="sender">呼出元</param>
        /// <param name="e">引数</param>
        public delegate void SwitchShowBalloonJobSettingControlEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Validating発生時の吹き出し表示中に他エリアの吹き出しを表示しないための
        /// ハンドラのフィールドです。
        /// </summary>
        public event SwitchShowBalloonJobSettingControlEventHandler SwitchShowBalloonJobSettingControl;

        /// <summary>
        /// 他エリアをクリックされた時に、表示されているバルーンを非表示にするための
        /// ハンドラを格納するデリゲートです。
        /// </summary>
        /// <param name="sender">呼出元</param>
        /// <param name="e">引数</param>
        public delegate void HideBalloonJobSettingControlEventHandler(object sender, EventArgs e);

        /// <summary>
        /// 他エリアをクリックされた時に、表示されているバルーンを非表示にするための
        /// ハンドラのフィールドです。
        /// </summary>
        public event HideBalloonJobSettingControlEventHandler HideBalloonJobSettingControl;

        /// <summary>
        /// 連携動作の増減ボタンの有効/無効を遅延設定するためのデリゲートです。
        /// </summary>
        private delegate void SetUpDownEnabledDelegate();

        /// <summary>
        /// ビジネスロジック層とやり取りするデータセットのフィールドです。
        /// </summary>
        private DataSet m_dataSet;

        /// <summary>
        /// 連携動作一覧のDataGridViewのアシストクラスのフィールドです。
        /// </summary>
        private CustomDataGridViewAssist m_gridAssist;

        /// <summary>
        /// 連携動作一覧のデータビューのフィールドです。
        /// </summary>
        private DataView m_viewActionList;

        /// <summary>
        /// 連携動作一覧のデータテーブルのフィールドです。
        /// </summary>
        private DataTable m_tableActionList;

        /// <summary>
        /// 選択変更イベントを無視する場合はtrueとなるフラグです。
        /// </summary>
        private bool m_ignoreSelectionChanged;

        /// <summary>
        /// ポストプロセスタブで編集を行った場合はtrueとなるフラグです。
        /// </summary>
        private bool m_editing;

        /// <summary>
        /// PostProcessページのインスタンスを生成するコンストラクタです。
        /// </summary>
        public JobPostProcessControl()
        {
            // InitializeComponent must run first because Initialize configures the columns, grid
            // and text box that it creates.
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// ポストプロセスの連携動作を表示する DataGridViewを初期化します。
        /// </summary>
        private void Initialize()
        {
            m_ignoreSelectionChanged = false;
            JobCommon.SetComboActionType( m_columnJobPostProcessActionkind );
            //列ヘッダー文字列の折り返しを抑止
            m_actionListDataGridView.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            //行ヘッダーの中央寄せ
            m_actionListDataGridView.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            //カラムとデータテーブルの列名を紐づけ
            m_columnJobPostProcessOrder.DataPropertyName = "ODR";
            // The grid runs in virtual mode with no data source, so these names are only used by
            // CellValueNeededActionListDataGridView to find the table column behind each grid
            // column.
            m_columnJobPostProcessSort.DataPropertyName = "VALID";
            m_columnJobPostProcessActionkind.DataPropertyName = "ACT_TYP_CD";
            m_columnJobPostProcessContent.DataPropertyName = "CONTENT";

            //ポストプロセスの連携動作用データテーブル作成
            m_tableActionList = new DataTable();
            // The order of these columns matters: EraseData, ChangeRows and DataToViewAction
            // assign ItemArray by position (ODR, ROW, VALID, ACT_TYP_CD, CONTENT, JB_ID,
            // RTN_TYP_CD, ACT_ID, DLT_FG), and SwapRow treats index 0 as ODR. Adding or reordering
            // columns here shifts all of them.
            m_tableActionList.Columns.Add( "ODR", typeof( ushort ) );
            // ROW holds the business-layer ACT DataRow shown in the slot, or DBNull for an empty
            // slot. DoDeleteRow and SetUpDownData write through this reference into m_dataSet.
            m_tableActionList.Columns.Add( "ROW", typeof( DataRow ) );
            // VALID is 1 for a slot filled from an ACT row and 0 for an empty slot.
            m_tableActionList.Columns.Add( "VALID", typeof( ushort ) );
            m_tableActionList.Columns.Add( "ACT_TYP_CD", typeof( ushort ) );
            m_tableActionList.Columns.Add( "CONTENT", typeof( string ) );
            // 退避用
            m_tableActionList.Columns.Add( "JB_ID", typeof( ushort ) );
            m_tableActionList.Columns.Add( "RTN_TYP_CD", typeof( ushort ) );
            m_tableActionList.Columns.Add( "ACT_ID", typeof( ushort ) );
            m_tableActionList.Columns.Add( "DLT_FG", typeof( ushort ) );

            //ポストプロセスの連携動作用データビュー作成
            m_viewActionList = new DataView( m_tableActionList );

            //ポストプロセスの連携動作を表示するデータグリッドビューのアシスト設定
            m_gridAssist = new CustomDataGridViewAssist( m_actionListDataGridView, m_viewActionList );
            // The assist uses the hidden order column for sorting and calls SwapRow when Up or
            // Down moves a row. SwapRow keeps ODR in place, so slot numbers stay fixed and only
            // the contents move.
            m_gridAssist.ColumnOrder = m_columnJobPostProcessOrder;
            m_gridAssist.SwapRow = SwapRow;
            //最大値に最大文字入力をセット
            m_maxNumericUpDown.MaxLength = ItemHelper.GetMaxLength( "POST-ROUTINE_NUMBER" );
            // Pairs the JOBS_ROUTINE column name PST_RTN_NM with the maximum text box and an empty
            // name with the grid. The ControlField property setter appends more entries to this
            // same list.
            m_control = new List<ControlField>() {
                new ControlField( "PST_RTN_NM", m_maxNumericUpDown ),
                new ControlField( String.Empty, m_actionListDataGridView ) };
        }

        /// <summary>
        /// リソースを読み込む処理。
        /// </summary>
        public override void LoadResource()
        {
            // The context menu is not a child in Controls, so its item texts are loaded by a
            // separate call. The top-left header cell is not a column, so its text is set
            // directly.
            var resources = Properties.Resources.ResourceManager;
            ResourceHelper.LoadResource( resources, this );
            ResourceHelper.LoadResource( resources, this, m_menu );
            m_actionListDataGridView.TopLeftHeaderCell.Value = Properties.Resources.JobPostProcessControl_m_actionListDataGridView_TopLeft;
        }

        /// <summary>
        /// PostProcessページが表示された際の処理です。
        /// </summary>
        /// <param name="pageData">デフォルトタブ・DataPageControlから渡されたデータ</param>
        public override void EnterPage( PageData pageData )
        {
            // Clearing first means every entry into the page starts again from the ten slots
            // CreateData adds, not from rows left over from an earlier visit.
            m_tableActionList.Rows.Clear();
            //なんとなくカラム一で初期ソート
            m_gridAssist.Sort( m_columnJobPostProcessOrder, ListSortDirection.Ascending );
            //表示用データを作成
            CreateData();
            //表示情報取得
            DataToView();
            //編集中フラグOFF
            m_editing = false;
        }

        /// <summary>
        /// 連携動作一覧に表示するデータを作成します。
        /// </summary>
        private void CreateData()
        {
            // Adds slots with ODR 1 to 10, ROW set to DBNull and VALID set to 0; the other columns
            // stay null until EraseData fills them. DataToViewRoutine then trims this to
            // PST_RTN_NM rows with ChangeRows.
            for(int index = 0; index < 10; index++)
            {
                ushort order = (ushort)( index + 1 );
                m_tableActionList.Rows.Add( order, DBNull.Value, (ushort)0 );
            }

            // In virtual mode the grid only knows how many rows to draw from RowCount, so it must
            // follow every change to the table's row count.
            m_actionListDataGridView.RowCount = m_tableActionList.Rows.Count;
        }

        /// <summary>
        /// 引数で指定された行数分の要素を残して空にする。
        /// </summary>
        /// <param name="Rows">行数</param>
        private void EraseData( ushort Rows )
        {
            // Rows must not exceed the table's row count. DataToViewAction passes the current
            // maximum, which ChangeRows has already used to size the table. With Rows = 3, slots 1
            // to 3 are reset to ODR 1..3, ROW DBNull and zero or empty values everywhere else.
            for( int v_index = 0; v_index < Rows; v_index++ )
            {
                ushort order = (ushort)( v_index + 1 );
                DataRow tableRow = m_tableActionList.Rows[v_index];
                tableRow.ItemArray = new object[] {
                    order, DBNull.Value, (ushort)0, (ushort)0, 
                    String.Empty, (ushort)0, (ushort)0, (ushort)0,(ushort)0 };
            }
        }

        /// <summary>
        /// ポストプロセス最大値に合わせて連携動作一覧の行数を変更し、余分な行を削除した際は削除の反映を
        /// 行う。
        /// 最大値に２０が指定された場合、ポストプロセスの連携動作は１０までしか登録できないので
        /// 最小のポストプロセスの連携動作数に強制的に変更する。
        /// </summary>
        /// <param name="rowCount">基準となるポストプロセスの連携動作数</param>
        private void ChangeRows( ushort rowCount )
        {
            // Shrinking removes rows from the end so the lower indexes stay valid. For example, 10
            // rows with rowCount 4 removes indexes 9 down to 4 and leaves ODR 1..4. Growing from 4
            // to 6 adds ODR 5 and 6 as empty slots.
            int currentRowCount = m_tableActionList.Rows.Count;
            if( currentRowCount > rowCount )
            {
                for(int index = (currentRowCount - 1); index >= rowCount; index--)
                {
                    m_tableActionList.Rows.RemoveAt( index );
                }
            }
            else
            {
                for(int index = currentRowCount; index < rowCount; index++)
                {
                    ushort order = (ushort)( index + 1 );
                    m_tableActionList.Rows.Add( order, DBNull.Value,
                        (ushort)0, (ushort)0, String.Empty, (ushort)0, (ushort)0, (ushort)0 ,(ushort)0 );
                }
            }
            // The grid count and row headers are refreshed in both branches, because the grid does
            // not see table changes by itself.
            m_actionListDataGridView.RowCount = m_tableActionList.Rows.Count;
            SetRowHeaderActionList();
        }

        /// <summary>
        /// PostProcessページに、表示用の情報をDataSetから取得し、表示用のデータに設定する処理。
        /// </summary>
        private void DataToView()
        {
            // GetData replaces m_dataSet through ref with this job's data from the business layer,
            // and every step below reads that set. The order matters: DataToViewRoutine sets the
            // maximum text and resizes the slots, and DataToViewAction then parses that text and
            // indexes those slots.
            PostRoutineFormIF.GetData( Infomation.ID, ref m_dataSet );
            DataToViewJobInfo();
            DataToViewRoutine();
            DataToViewFailed();
            DataToViewAction();
        }

        /// <summary>
        ///  PostProcessページに、表示用のJOBS_INFO情報を、表示用のデータに設定する処理。
        /// </summary>
        private void DataToViewJobInfo()
        {
            DataTable table = m_dataSet.Tables["JOBS_INFO"];
            // Only a table with exactly one row is read. Otherwise Infomation keeps its current
            // name and comment.
            if(( null != table ) && ( 1 == table.Rows.Count ))
            {
                DataRow row = table.Rows[0];
                Infomation.JobName = (string)row["JB_NM"];
                Infomation.Comment = (string)row["CMMNT"];
            }
        }

        /// <summary>
        /// PostProcessページに、表示用のJOBS_ROUTINE情報を、表示用のデータに設定する処理。
        /// </summary>
        private void DataToViewRoutine()
        {
            DataTable table = m_dataSet.Tables["JOBS_ROUTINE"];
            if(( null != table ) && ( 1 == table.Rows.Count ))
            {
                DataRow row = table.Rows[0];
                // The text box is set before ChangeRows, because DataToViewAction parses it right
                // afterwards.
                m_maxNumericUpDown.Text = ((ushort)row["PST_RTN_NM"]).ToString();
                ChangeRows( (ushort)row["PST_RTN_NM"] );
            }
        }
        
        /// <summary>
        /// PostProcessページに、表示用のJOBS_FAILED_POST情報を、表示用のデータに設定する処理。
        /// </summary>
        private void DataToViewFailed()
        {
            // 表示内容を設定する
            DataTable table = m_dataSet.Tables["JOBS_FAILED_POST"];
            if(null != table && 1 == table.Rows.Count)
            {
                DataRow row = table.Rows[0];
                // 空白通知区分を判定する。
                if(1 == (ushort)row["FLD_PST_NTC_FG"] )
                {
                    //対象の場合
                    m_actionErrorTextBox.Text = Resources.JobPostProcessControl_m_actionErrorTextBox_Use;
                }
                else
                {
                    //対象外の場合
                    m_actionErrorTextBox.Text = Resources.JobPostProcessControl_m_actionErrorTextBox_NotUse;
                }
            }
        }

        /// <summary>
        /// PostProcessページに、表示用のACT情報を、表示用のデータに設定する処理。
        /// </summary>
        private void DataToViewAction()
        {
            // How many slots are reset depends on the maximum text written by DataToViewRoutine or
            // TextValidatingMax. The ACT rows are then laid over the blank slots.
            EraseData( ushort.Parse( m_maxNumericUpDown.Text ) );
            DataHelper dataHelper = new DataHelper();

            DataTable srcTable = m_dataSet.Tables["ACT"];
            if(null != srcTable)
            {
                foreach(DataRow blRow in srcTable.Rows)
                {
                    // Rows with a non-zero DLT_FG are left out, so a row that DoDeleteRow marked
                    // disappears on the next reload and its slot stays blank.
                    ushort deleteFlag = (ushort)blRow["DLT_FG"];
                    if(0 == deleteFlag)
                    {
                        // ODR is 1-based and table rows are 0-based: an ACT row with ODR 3 fills
                        // table index 2. Its ODR must therefore not exceed the current slot count.
                        int order = (ushort)blRow["ODR"] - 1;
                        DataRow tableRow = m_tableActionList.Rows[order];

                        // The row gets VALID 1 and keeps a reference to blRow in ROW, so later
                        // deletes and moves can update the business-layer row.
                        String content = SetContent( blRow, dataHelper );
                        tableRow.ItemArray = new object[] { 
                            blRow["ODR"], blRow, (ushort)1, blRow["ACT_TYP_CD"], content,
                            blRow["JB_ID"], blRow["RTN_TYP_CD"], blRow["ACT_ID"],blRow["DLT_FG"]};
                    }
                }
            }
            //行見出し番号を設定
            SetRowHeaderActionList();
            // Invalidate makes the virtual grid ask for its cell values again through
            // CellValueNeeded, which is how the new slot contents reach the screen.
            m_actionListDataGridView.Invalidate();

            //編集ボタン、削除ボタン、ボタンのEnable/Disableチェック
            m_editButton.Enabled = CanEditAction();
            m_deleteButton.Enabled = CanDeleteRow();
            m_upButton.Enabled = m_gridAssist.CanUpRow();
            m_downButton.Enabled = m_gridAssist.CanDownRow();
        }

        /// <summary>
        /// 表示したポストプロセスをDataSetに戻す処理。
        /// </summary>
        private void ViewToData()
        {
            // Only the job name, comment and maximum are copied back here. Changes to action rows
            // already sit in the ACT rows through the ROW references. SetData then hands the whole
            // set to the business layer.
            DataTable infoTable = m_dataSet.Tables["JOBS_INFO"];
            if(( null != infoTable ) && ( 1 == infoTable.Rows.Count ))
            {
                DataRow row = infoTable.Rows[0];
                row["JB_NM"] = (string)Infomation.JobName;
                row["CMMNT"] = (string)Infomation.Comment;
            }

            DataTable routineTable = m_dataSet.Tables["JOBS_ROUTINE"];
            if(( null != routineTable ) && ( 1 == routineTable.Rows.Count ))
            {
                DataRow row = routineTable.Rows[0];
                // An empty maximum text leaves PST_RTN_NM at its stored value instead of being
                // parsed.
                if( !String.IsNullOrEmpty( m_maxNumericUpDown.Text ))
                {
                    row["PST_RTN_NM"] = (ushort)ushort.Parse( m_maxNumericUpDown.Text );
                }
            }
            PostRoutineFormIF.SetData( Infomation.ID, m_dataSet );
        }

        /// <summary>
        /// 連携動作一覧の連携動作の説明に表示する内容の文字列を作成します。
        /// 作成データ：「コマンド名」「システム名」「ノード名」
        /// 作成データ：「プロダクト名」「オペレーション名」「オペレーション内容」
        /// </summary>
        /// <param name="blRow">ビジネスロジック層から受け取った連携動作データのデータ行</param>
        /// <param name="dataHelper">データ作成支援クラス</param>
        /// <returns>作成した文字列</returns>
        private String SetContent( DataRow blRow, DataHelper dataHelper )
        {
            String content = String.Empty;
            ushort actionKind = (ushort)blRow["ACT_TYP_CD"];

            // An external-command action needs four lookup tables and an operation action needs
            // the OP table. Any other action kind gets an empty description.
            if(Common.CommonDefine.ActionType.ExternalCom == actionKind) //外部連携指示の場合
            {
                DataTable extComTable = m_dataSet.Tables["EXT_COM"];
                DataTable resultTable = m_dataSet.Tables["EXTERNAL_RESULT"];
                DataTable baseTable = m_dataSet.Tables["EXTERNAL_BASELINE"];
                DataTable serverTable = m_dataSet.Tables["SERVER_NAME_LIST"];
                content = JobCommon.MakeActionContentExternalCom(blRow, extComTable, resultTable, baseTable, serverTable, dataHelper);
            }
            else if(Common.CommonDefine.ActionType.Operation == actionKind) //オペレーション開始指示の場合
            {
                DataTable operationTable = m_dataSet.Tables["OP"];
                content = JobCommon.MakeActionContentOperation( blRow, operationTable, dataHelper );
            }

            return content;
        }

        /// <summary>
        /// ページ変更、もしくはPostProcessタブからJobタブ制御コントロールの
        /// ボタンが押された際に呼ばれる処理です。
        /// </summary>
        /// <param name="pageData">デフォルトタブ・DataPageControlから渡されたデータ</param>
        /// <returns>true: 次ページに進むことが出来る</returns>
        public override bool CanLeavePage( PageData pageData )
        {
            // ViewToData runs before any check, so the business layer validates or commits the
            // values currently on screen.
            bool canLeavePage = true;

            ViewToData();

            // A non-null pageData means the user is switching pages. Otherwise the page's
            // PageResult decides between the OK path and the cancel path.
            if(null != pageData)
            {
                canLeavePage = CanLeavePageChange();
            }
            else if(PageResult.OK == PageResult)
            {
                canLeavePage = CanLeavePageOK();
            }
            else
            {
                canLeavePage = CanLeavePageCancel();
            }

            return canLeavePage;
        }

        /// <summary>
        /// Switching pages only validates; nothing is committed. On success the PostProcess page
        /// state is marked Settled and listeners of SettingState are notified.
        /// </summary>
        private bool CanLeavePageChange()
        {
            bool canLeavePage = true;

            canLeavePage = CheckData();
            if(canLeavePage)
            {
               JobPageState pageState = SettingState.GetPageState(JobCommon.JobPage.PostProcess);
                //正常に登録完了
                pageState.Settled = true;
                SettingState.NotifyJobSettingStateChange();
            }

            return canLeavePage;
        }

        /// <summary>
        /// The status check runs first, the data check runs only if the status passes, and Commit
        /// is called only when both succeed.
        /// </summary>
        private bool CanLeavePageOK()
        {
            bool canLeavePage = true;

            canLeavePage = CheckStatus();
            if(canLeavePage)
            {
                canLeavePage = CheckData();
            }

            if(canLeavePage)
            {
                PostRoutineFormIF.Commit( Infomation.ID, m_dataSet );
            }


            return canLeavePage;
        }

        /// <summary>
        /// The user is asked to confirm only when IsEditing reports changes. Cancel is the default
        /// button. PostRoutineFormIF.Cancel is called only if leaving goes ahead.
        /// </summary>
        private bool CanLeavePageCancel()
        {
            bool canLeavePage = true;

            if(IsEditing())
            {
                String confirmMessage = Messages.JobPostProcessControl_ConfirmCancel;
                DialogResult result = MessageHelper.ShowConfirm( this, confirmMessage, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2 );
                if(DialogResult.OK != result)
                {
                    canLeavePage = false;
                }
            }

            if(canLeavePage)
            {
                PostRoutineFormIF.Cancel();
            }

            return canLeavePage;
        }

        /// <summary>
        /// PostProcessページの設定内容をチェックします。
        /// </summary>
        /// <returns>エラーなし:true</returns>
        private bool CheckData()
        {
            // The checks are chained with else-if, so only the first failing check shows its
            // error. A non-empty tooltip on the maximum box is the error left by
            // TextValidatingMax, and it blocks leaving until a valid value clears it.
            bool isValid = true;
            DataSet errorDetails;

            if(!PostRoutineFormIF.CheckJobNameDuplicate( out errorDetails ))
            {
                MessageHelper.ShowError( this, errorDetails, Messages.DefaultToolErrorMsg_0027 );
                isValid = false;
            }
            else if(String.Empty != m_toolTipMax.GetToolTip( m_maxNumericUpDown ))
            {
                MessageHelper.ShowError( this, m_toolTipMax.GetToolTip( m_maxNumericUpDown ) );
                m_maxNumericUpDown.Focus();
                isValid = false;
            }
            else if(!PostRoutineFormIF.CheckValidTriggerBuffering( Infomation.ID, ref errorDetails ))
            {
                MessageHelper.ShowError( this, errorDetails, Messages.DefaultToolErrorMsg_0040 );
                isValid = false;
            }
            else if(!PostRoutineFormIF.CheckTriggerAccessTypeCode( Infomation.ID, ref errorDetails ))
            {
                MessageHelper.ShowError( this, errorDetails, 0, Messages.DefaultToolErrorMsg_0077 );
                isValid = false;
            }

            if(!isValid)
            {
                // On any failure the error details are passed to SetFocus.
                SetFocus( errorDetails );
            }

            return isValid;
        }

        /// <summary>
        /// ジョブの状態をチェックします。
        /// </summary>
        /// <returns>エラーなし:true</returns>
        private bool CheckStatus()
        {
            bool isValid = true;
            DataSet statusSet;

            // STATUS_CONTENT is examined only when CheckJobStatusInfo reports a failure. The loop
            // stops at the first failed row whose STATUS_CODE is mapped below.
            if(!PostRoutineFormIF.CheckJobStatusInfo( Infomation.ID, out statusSet ))
            {
                using(DataTable statusTable = statusSet.Tables["STATUS_CONTENT"])
                {
                    foreach(DataRow statusRow in statusTable.Rows)
                    {
                        if(!(bool)statusRow["CHECK_RESULT"])
                        {
                            // Codes 1 to 6 and 15 are mapped. Code 15 gets an empty but non-null
                            // message, so it still counts as an error. A failed row with any other
                            // code leaves message null and is skipped.
                            String message = null;
                            switch((ushort)statusRow["STATUS_CODE"])
                            {
                                case 1:
                                    message = Messages.DefaultToolErrorMsg_0022;
                                    break;
                                case 2:
                                    message = Messages.DefaultToolErrorMsg_0023;
                                    break;
                                case 15:
                                    message = String.Empty;
                                    break;
                                case 3:
                                    message = Messages.DefaultToolErrorMsg_0024;
                                    break;
                                case 4:
                                    message = Messages.DefaultToolErrorMsg_0025;
                                    break;
                                case 5:
                                    message = Messages.DefaultToolErrorMsg_0021;
                                    break;
                                case 6:
                                    message = Messages.DefaultToolErrorMsg_0026;
                                    break;
                            }

                            if(null != message)
                            {
                                MessageHelper.ShowError( this, statusSet, message );
                                isValid = false;
                                // This break only leaves the foreach, so no further status rows
                                // are shown.
                                break;
                            }
                        }
                    }
                }
            }

            return isValid;
        }

        /// <summary>
        /// PostProcessページから離れる際の処理です。
        /// </summary>
        /// <param name="pageData">デフォルトタブ・DataPageControlから渡されたデータ</param>
        public override void LeavePage( PageData pageData )
        {
        }

        /// <summary>
        /// ページの先頭部分に表示された編集中フラグを参照します。
        /// このフラグがON(true)だと、自タブ以外を変更する際に入力確認が入ります。
        /// それ以外の場合は直にタブ変更を行います。
        /// </summary>
        /// <returns>タブ変更時に確認:True 直にタブ変更:False</returns>
        public override bool IsEditing()
        {
            //編集中のフラグ
            // m_editing     : ポストプロセスタブで何かしらの編集を行ったフラグ
            // Infomation.IsEditingWisard : 登録/変更/一括登録変更有効化ウィザードが編集中
            return m_editing | Infomation.IsEditingWizard | PostRoutineFormIF.IsUpdatedTransactionData();
        }

        /// <summary>
        /// Editボタンを押した際の処理をします。
        /// </summary>
        /// <param name="sender">呼出元のオブジェクト</param>
        /// <param name="e">引数</param>
        private void ClickEditButton( object sender, EventArgs e )
        {
            // Open balloons on this page and on other tabs are closed before the edit dialog
            // appears.
            HideBalloon();
            EditAction();
        }

        /// <summary>
        /// Editボタンが押された際に選択されている連携動作の編集画面を表示する。
        /// 表示データはlist内からデータを作成しobjectに格納しておく。
        /// </summary>
        private void EditAction()
        {
            // Enter and double-click also come here, so the selection is checked again rather than
            // relying on the Edit button's enabled state.
            bool canEdit = CanEditAction();
            if(canEdit)
            {
                DoEditAction();
            }
        }

        /// <summary>
        /// 連携動作編集画面を表示できるかどうかをチェックします。
        /// </summary>
        /// <returns>表示可能:true</returns>
        private bool CanEditAction()
        {
            bool canEdit = true;

            // The grid uses full-row selection, so editing needs exactly one selected row. No
            // selection or several selected rows disables it.
            if(1 != m_actionListDataGridView.SelectedRows.Count)
            {
                canEdit = false;
            }
            return canEdit;
        }

        /// <summary>
        /// 連携動作編集画面を表示します。
        /// </summary>
        /// <returns>変更を反映した場合はtrue</returns>
        private bool DoEditAction()
        {
            // In virtual mode the grid row index equals the view index, so this gets the page
            // table row, not the ACT row.
            DataGridViewRow gridRow = m_actionListDataGridView.SelectedRows[0];
            DataRowView rowView = m_viewActionList[gridRow.Index];
            DataRow blRow = rowView.Row;

            // For a blank slot, ACT_ID and ACT_TYP_CD are 0 as set by EraseData, and the editor
            // receives these values as they are.
            ushort orderNo = (ushort)blRow["ODR"];
            ushort actId = (ushort)blRow["ACT_ID"];

            ushort orgActionKind = (ushort)blRow["ACT_TYP_CD"];

            ActionPredefinedInfo predefInfo = Infomation.PredefInfo;

            ActionEditor editor = new ActionEditor( this );
            bool updated = editor.Edit( Infomation.ID, 3, orderNo, actId, orgActionKind, predefInfo); //数字3はPostProcessを意味する。
            // Only when the editor reports a change is the page reloaded, the same slot reselected
            // by its ODR, status change raised and m_editing set.
            if(updated)
            {
                DataToView();
                ChangeCurrentCell( orderNo );
                OnStatusChanged( EventArgs.Empty );
                m_editing = true;
            }

            return updated;
        }

        /// <summary>
        /// カレントセルを再選択します。
        /// </summary>
        /// <param name="order">再選択するカレントセルの順番NO</param>
        private void ChangeCurrentCell( ushort order )
        {
            // An order of 0 is ignored. The slot is found by the value in the hidden ODR column,
            // and the current column is kept if there is one; otherwise the action-kind column is
            // used.
            if(0 < order)
            {
                foreach(DataGridViewRow Row in m_actionListDataGridView.Rows)
                {
                    DataGridViewCell orderCell = Row.Cells[m_columnJobPostProcessOrder.Index];
                    if((ushort)orderCell.Value == order)
                    {
                        DataGridViewCell currentCell = m_actionListDataGridView.CurrentCell;
                        int col = m_columnJobPostProcessActionkind.Index;
                        if(null != currentCell)
                        {
                            col = currentCell.ColumnIndex;
                        }
                        // Setting CurrentCell to null first and then to the target cell forces the
                        // grid to select the row again. The flag keeps SelectionChangedGrid from
                        // updating the buttons in between.
                        m_ignoreSelectionChanged = true;
                        m_actionListDataGridView.CurrentCell = null;
                        m_actionListDataGridView.CurrentCell = m_actionListDataGridView[col, Row.Index];
                        m_ignoreSelectionChanged = false;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Deleteボタンを押した際の処理をします。
        /// </summary>
        /// <param name="sender">呼出元のオブジェクト</param>
        /// <param name="e">引数</param>
        private void ClickDeleteButton( object sender, EventArgs e )
        {
            DeleteRow();
        }

        /// <summary>
        /// 確認メッセージの表示、削除処理を行います。
        /// </summary>
        private void DeleteRow()
        {
            // Balloons are switched off before the confirmation dialog can appear.
            SwitchShowBalloon();
            bool canDelete = CanDeleteRow();
            if(canDelete)
            {
                List<DataRow> deletingRows;
                bool allow = PrepareDeleteRow( out deletingRows );
                if(allow)
                {
                    DoDeleteRow( deletingRows, true );
                }
            }
        }

        /// <summary>
        /// 削除可能かどうかをチェックします。
        /// </summary>
        /// <returns>削除可能:true</returns>
        private bool CanDeleteRow()
        {
            bool canDelete = true;

            // Any row and any selected cell passes here, including blank slots. PrepareDeleteRow
            // filters those out afterwards.
            if(m_actionListDataGridView.Rows.Count < 1
                || m_actionListDataGridView.SelectedCells.Count < 1)
            {
                canDelete = false;
            }
            return canDelete;
        }

        /// <summary>
        /// 削除開始前の事前チェックを行います。
        /// 削除対象となっている行がアクションかどうかをチェックをします。
        /// </summary>
        /// <returns>削除可能:true</returns>
        private bool PrepareDeleteRow( out List<DataRow> deletingRows )
        {
            deletingRows = new List<DataRow>();

            // With full-row selection each selected row contributes one cell per column. The
            // SortedSet keeps each row index once, in ascending order; for example, selecting
            // slots 2 and 5 yields {1, 4}.
            SortedSet<int> rows = new SortedSet<int>();

            foreach(DataGridViewCell cell in m_actionListDataGridView.SelectedCells)
            {
                rows.Add( cell.RowIndex );
            }

            foreach(int index in rows)
            {
                DataRowView rowView = m_viewActionList[index];
                DataRow blRow = rowView.Row;
                ushort actionId = (ushort)blRow["ACT_ID"];
                // Only slots holding an action (ACT_ID > 0) are collected. If none of the selected
                // slots do, false is returned and no confirmation is shown.
                if(0 < actionId)
                {
                    HideBalloon();
                    // The list holds page table rows. DoDeleteRow reaches the ACT row through
                    // their ROW column.
                    deletingRows.Add( blRow );
                }
            }

            return deletingRows.Count > 0;
        }

        /// <summary>
        /// 選択された連携動作の削除を行います。
        /// </summary>
        /// <param name="deletingRows">削除対象行</param>
        /// <param name="confirm">削除を確認する場合は:true</param>
        private void DoDeleteRow( List<DataRow> deletingRows, bool confirm )
        {
            bool deleteRows = true;

            // Cancel is the default button of the confirmation, so pressing Enter does not delete.
            if(confirm) //メッセージが出るかどうか
            {
                String confirmMessage = Messages.JobPostProcessControl_ConfirmDelete;
                DialogResult result = MessageHelper.ShowConfirm( this, confirmMessage, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2 );
                if(DialogResult.OK != result)
                {
                    deleteRows = false;
                }
            }

            if(deleteRows)
            {
                foreach(DataRow deleteRow in deletingRows)
                {
                    DataRow blRow = (DataRow)deleteRow["ROW"];
                    // The ACT row is only flagged, not removed. ViewToData pushes the set to the
                    // business layer, and DataToView reloads it and skips the flagged rows, so
                    // their slots become blank.
                    blRow["DLT_FG"] = 1m;
                }

                ViewToData();
                DataToView();
                OnStatusChanged( EventArgs.Empty );
                m_editing = true;
            }
        }

        /// <summary>
        /// 引数で渡された列のFillRowの値と連携動作IDを入れ替える。
        /// </summary>
        /// <param name="row1">入れ替え先のデータ列</param>
        /// <param name="row2">入れ替え元のデータ列</param>
        private void SwapRow( DataRow row1, DataRow row2 )
        {
            //どの行データに入れ替えても行見出しはのこすため
            object[] temp2 = (object[])row2.ItemArray.Clone();
            // Both arrays are cloned so that each row gets its own copy, with only the ODR values
            // exchanged. Example: row1 is ODR 2 with action A and row2 is ODR 3 and blank;
            // afterwards row1 is ODR 2 and blank, and row2 is ODR 3 with A. The ACT row's own ODR
            // is updated later by SetUpDownData.
            object[] temp1 = (object[])row1.ItemArray.Clone();
            temp2[0] = row1.ItemArray[0];
            temp1[0] = row2.ItemArray[0];
            row1.ItemArray = temp2;
            row2.ItemArray = temp1;
        }

        /// <summary>
        /// Upボタンを押した際の処理をします。
        /// </summary>
        /// <param name="sender">呼出元のオブジェクト</param>
        /// <param name="e">引数</param>
        private void ClickUpButton( object sender, EventArgs e )
        {
            SwitchShowBalloon();

            // The flag suppresses SelectionChangedGrid while the assist moves the row and its
            // selection. The button states are set once afterwards.
            m_ignoreSelectionChanged = true;
            m_gridAssist.UpRow();
            m_ignoreSelectionChanged = false;

            // The new order is written into the ACT rows before the buttons are recomputed.
            SetUpDownData();
            m_editButton.Enabled = CanEditAction();
            m_deleteButton.Enabled = CanDeleteRow();
            m_upButton.Enabled = m_gridAssist.CanUpRow();
            m_downButton.Enabled = m_gridAssist.CanDownRow();
        }

        /// <summary>
        /// Downボタンを押した際の処理をします。
        /// </summary>
        /// <param name="sender">呼出元のオブジェクト</param>
        /// <param name="e">引数</param>
        private void ClickDownButton( object sender, EventArgs e )
        {
            SwitchShowBalloon();

            m_ignoreSelectionChanged = true;
            m_gridAssist.DownRow();
            m_ignoreSelectionChanged = false;

            SetUpDownData();
            m_editButton.Enabled = CanEditAction();
            m_deleteButton.Enabled = CanDeleteRow();
            m_upButton.Enabled = m_gridAssist.CanUpRow();
            m_downButton.Enabled = m_gridAssist.CanDownRow();
        }

        /// <summary>
        /// 連携動作の並び替え後に順番をデータに反映する処理です
        /// </summary>
        private void SetUpDownData()
        {
            // Blank slots (ROW is DBNull) are skipped. Each linked ACT row receives the ODR of the
            // slot it now occupies.
            foreach(DataRow tableRow in m_tableActionList.Rows)
            {
                if(System.DBNull.Value != tableRow["ROW"])
                {
                    DataRow row = (DataRow)tableRow["ROW"];
                    row["ODR"] = tableRow["ODR"]; // ODRのみデータベースに保存し、その他はデータベースから参照することで
                }                                   // 並び順を変更する。
            }

            // The grid already shows the swapped rows, so the set is only pushed with ViewToData
            // and not reloaded with DataToView.
            ViewToData();
            m_editing = true;
        }

        /// <summary>
        /// ポストプロセスの連携動作一覧で表示するデータを設定します。
        /// </summary>
        private void CellValueNeededActionListDataGridView( object sender, DataGridViewCellValueEventArgs e )
        {
            //データを設定できるかどうかを事前に見る
            if(m_viewActionList.Count > e.RowIndex)
            {
                // The guard above skips requests for rows past the end of the view, which can
                // happen while the table has already shrunk but RowCount has not. The value comes
                // from the table column named by the grid column's DataPropertyName.
                DataRowView rowView = m_viewActionList[e.RowIndex];
                DataRow row = rowView.Row;
                //どのセルがdataPropertyNameに紐づいているかを表示している
                e.Value = row[m_actionListDataGridView.Columns[e.ColumnIndex].DataPropertyName];
            }
        }

        /// <summary>
        /// 行ヘッダーに行数を表示します
        /// 表示内容：行番号
        /// </summary>
        private void SetRowHeaderActionList()
        {
            for(int mdIndex = 0; mdIndex < m_actionListDataGridView.Rows.Count; mdIndex++)
            {
                // Cells[0] is the hidden ODR column, read through CellValueNeeded, padded to width
                // 4: ODR 7 shows as "   7".
                m_actionListDataGridView.Rows[mdIndex].HeaderCell.Value = string.Format( "{0,4}", m_actionListDataGridView.Rows[mdIndex].Cells[0].Value );
            }
        }

        /// <summary>
        /// ポストプロセスの連携動作一覧で行の選択が変更したときのイベントです。
        /// </summary>
        private void SelectionChangedGrid( object sender, EventArgs e )
        {
            // While the flag is set, a move or a reselection is in progress and its caller updates
            // the buttons itself.
            if(!m_ignoreSelectionChanged)
            {
                m_upButton.Enabled = m_gridAssist.CanUpRow();
                m_downButton.Enabled = m_gridAssist.CanDownRow();
                m_editButton.Enabled = CanEditAction();
                m_deleteButton.Enabled = CanDeleteRow();
            }
        }

        /// <summary>
        /// ポストプロセスの連携動作一覧でキーが押されたときのイベントです。
        /// </summary>
        private void KeyDownGrid( object sender, KeyEventArgs e )
        {
            // Delete goes through the confirmation in DeleteRow, and Return opens the editor for a
            // single selected row.
            if(Keys.Delete == e.KeyCode)
            {
                DeleteRow();
            }
            else if(Keys.Return == e.KeyCode)
            {
                EditAction();
            }
        }

        /// <summary>
        /// ポストプロセスの連携動作一覧でマウスのボタンが押されたときのイベントです。
        /// </summary>
        private void CellMouseDownGrid( object sender, DataGridViewCellMouseEventArgs e )
        {
            // A right click on an unselected cell moves the current cell there so the context menu
            // acts on that row. On an already selected row the existing multi-row selection is
            // kept.
            if(( MouseButtons.Right == e.Button ) && ( e.ColumnIndex >= 0 ) && ( e.RowIndex >= 0 ))
            {
                if(( !m_actionListDataGridView.Rows[e.RowIndex].Selected ))
                {
                    m_actionListDataGridView.CurrentCell = m_actionListDataGridView[e.ColumnIndex, e.RowIndex];
                }
            }
        }

        /// <summary>
        /// ポストプロセスの連携動作一覧でマウスのボタンがダブルクリックされたときのイベントです。
        /// </summary>
        private void CellMouseDoubleClickGrid( object sender, DataGridViewCellMouseEventArgs e )
        {
            if(( MouseButtons.Left == e.Button ) && ( e.ColumnIndex >= 0 ) && ( e.RowIndex >= 0 ))
            {
                // Only a left double-click on a row that is already selected opens the editor.
                // Header cells have negative indexes and are skipped.
                if(( m_actionListDataGridView.Rows[e.RowIndex].Selected ))
                {
                    EditAction();
                }
            }
        }

        /// <summary>
        /// ポストプロセスの連携動作一覧で表示するコンテキストメニューを設定します。
        /// </summary>
        private void CellContextMenuStripNeededGrid( object sender, DataGridViewCellContextMenuStripNeededEventArgs e )
        {
            // Header cells have a row index of -1 and get no menu.
            if(e.RowIndex >= 0)
            {
                e.ContextMenuStrip = m_menu;
            }
        }

        /// <summary>
        /// コンテキストメニューが開く前に呼ばれる処理です。
        /// </summary>
        /// <param name="sender">呼出元のオブジェクト</param>
        /// <param name="e">引数</param>
        private void OpeningMenu( object sender, CancelEventArgs e )
        {
            // The menu items use the same checks as the Edit and Delete buttons, evaluated at the
            // moment the menu opens.
            m_menuEdit.Enabled = CanEditAction();
            m_menuDelete.Enabled = CanDeleteRow();
        }

        /// <summary>
        /// Changeボタンを押した際の処理をします。
        /// </summary>
        /// <param name="sender">呼出元のオブジェクト</param>
        /// <param name="e">引数</param>
        private void ClickPostProcessErrorChangeButton( object sender, EventArgs e )
        {
            // ViewToData runs before the dialog because the form receives only the job ID. On OK,
            // DataToView reloads the set so the error notice text shows the new setting.
            HideBalloon();
            ViewToData();
            using(JobPostProcessErrorForm form = new JobPostProcessErrorForm())
            {
                form.ID = Infomation.ID;

                DialogResult result = form.ShowDialogEx( this );
                if(DialogResult.OK == result)
                {
                    DataToView();
                    OnStatusChanged( EventArgs.Empty );
                    m_editing = true;
                }
            }
        }

        /// <summary>
        /// ポストプロセス最大値の値が変更される際の処理です。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">テキストボックス変更時引数</param>
        private void TextChangingMax( object sender, CustomTextBoxTextChangingEventArgs e )
        {
            // 入力文字列が数値かどうかのチェック
            bool canEdit = ItemHelper.CheckEditing( "POST-ROUTINE_NUMBER", e.NextText );

            // Cancelling keeps the previous text, so characters rejected by ItemHelper never reach
            // the box.
            if(!canEdit)
            {
                // テキストボックスの変更を行わない
                e.Cancel = true;
            }
        }

        /// <summary>
        /// ポストプロセス最大値の値が変更された際の処理です。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">テキストボックス変更後引数</param>
        private void TextValidatingMax( object sender, CustomTextBoxTextValidatingEventArgs e )
        {
            // An empty text is treated as 0 on both sides of the comparison.
            ushort prevRecord = 0;
            if(String.Empty != e.PrevText)
            {
                prevRecord = ushort.Parse( e.PrevText );
            }
            ushort nextRecord = 0;
            if(String.Empty != e.NextText)
            {
                nextRecord = ushort.Parse( e.NextText );
            }

            bool valid = true;
            // Raising the maximum fails when pre-process count plus the new maximum exceeds 10;
            // for example, 4 pre-process routines with a new value of 7 gives 11 and is rejected.
            // An unchanged value skips both checks.
            if(prevRecord < nextRecord)
            {
                ushort preLineCount = GetPreProcessNum();
                ushort totalLine = (ushort)( preLineCount + nextRecord );
                if(10 < totalLine)
                {
                    valid = false;
                }

                if(!valid)
                {
                    using(DataSet errorDetails = MessageHelper.MakeErrorSet( 20843, 0 ))
                    {
                        MessageHelper.ShowError( this, errorDetails, String.Empty );
                    }
                }
            }
            else if(prevRecord > nextRecord)
            {
                // Lowering the maximum fails if an action sits in a slot above the new value. For
                // example, with an action in slot 5 and a new value of 3, the message names slot
                // 4, the first slot that would be removed.
                ushort lastValidLine = GetLastValidLine();
                ushort nextMax = nextRecord;
                if(lastValidLine > nextMax)
                {
                    string message = string.Format( Messages.JobPostProcessControl_CannotChange_MaxAction, nextRecord + 1 );
                    MessageHelper.ShowError( this, message );
                    valid = false;
                }
            }

            if(valid)
            {
                // On success the new value is stored in the set and reloaded, which resizes the
                // slots through ChangeRows. BeginInvoke queues SetUpDownEnabled to run after this
                // handler returns.
                m_maxNumericUpDown.Text = nextRecord.ToString();
                ViewToData();
                DataToView();
                this.BeginInvoke( new SetUpDownEnabledDelegate( SetUpDownEnabled ) );
            }
            else
            {
                // Cancelling keeps the previous text, and the return skips the balloon and
                // formatting steps below.
                e.Cancel = true;
                return;
            }

            {
                // This second check runs only after the value was accepted. A value that
                // ItemHelper rejects, or 0, leaves an error balloon whose tooltip text later makes
                // CheckData refuse to leave the page. Clearing the tooltip to an empty string
                // removes that block.
                bool edited = ItemHelper.CheckEdited( "POST-ROUTINE_NUMBER", e.NextText );
                if(edited && 1 > nextRecord)
                {
                    edited = false;
                }

                if(!edited)
                {
                    using(DataSet errorDetails = MessageHelper.MakeErrorSet( 22033, 0 ))
                    {
                        String title = Properties.Resources.JobPostProcessControl_m_toolTipMax_Title;
                        MessageHelper.SetBalloon( m_maxNumericUpDown, m_toolTipMax, errorDetails, title );
                    }
                }
                else
                {
                    m_toolTipMax.SetToolTip( m_maxNumericUpDown, String.Empty );
                }

                //値の整形のため
                if(String.Empty != e.NextText)
                {
                    ((CustomTextBox)sender).Text = ushort.Parse( e.NextText ).ToString();
                }
                else
                {
                    ((CustomTextBox)sender).Text = String.Empty;
                }
                // Any value accepted here counts as an edit, even one that leaves the balloon
                // showing.
                m_editing = true;
            }
        }

        /// <summary>
        /// 連携動作の増減コントロールが押下された場合や、連携動作の増減が行われた後に
        /// 呼び出される処理です。
        /// コントロールをSelect→指定された行数以上に行き、
        /// 最大行数を超えた場合に連携動作の増減ボタンをDisabledにする処理が出来ないので
        /// 処理を遅延させるためのデリゲートに指定しています。
        /// </summary>
        private void SetUpDownEnabled()
        {
            // The states are read from the assist only after the reload triggered by the new
            // maximum has finished.
            m_upButton.Enabled = m_gridAssist.CanUpRow();
            m_downButton.Enabled = m_gridAssist.CanDownRow();
        }

        /// <summary>
        /// 設定されているプリプロセス数を取得します。
        /// 数値：0〜10
        /// </summary>
        private ushort GetPreProcessNum()
        {
            // Returns the PR_RTN_NM of the single JOBS_ROUTINE row, or 0 when the table is missing
            // or does not have exactly one row.
            ushort preCount = 0;

            DataTable table = m_dataSet.Tables["JOBS_ROUTINE"];
            if(( null != table ) && ( 1 == table.Rows.Count ))
            {
                DataRow row = table.Rows[0];
                preCount = (ushort)row["PR_RTN_NM"];
            }
            return preCount;
        }

        /// <summary>
        /// 有効な最終行を取得します。
        /// 数値：0〜10
        /// </summary>
        private ushort GetLastValidLine()
        {
            ushort lastValidLine = 0;

            // Scans from the last slot backwards and returns the ODR of the first slot with an
            // action. For example, with actions in slots 2 and 5 it returns 5; with no actions it
            // returns 0.
            for(int rowIndex = m_tableActionList.Rows.Count - 1; rowIndex >= 0; rowIndex--)
            {
                DataRow tableRow = m_tableActionList.Rows[rowIndex];
                if(0 < (ushort)tableRow["ACT_ID"])
                {
                    lastValidLine = (ushort)tableRow["ODR"];
                    break;
                }
            }
            return lastValidLine;
        }

        /// <summary>
        /// ジョブメイン画面で取得した表示する情報のプロパティです。
        /// </summary>
        public JobInfomation Infomation { get; set; }

        /// <summary>
        /// ジョブメイン画面で取得したコントロール情報のプロパティです。
        /// </summary>
        public List<ControlField> ControlField
        {
            set
            {
                // Each assignment appends to the list built in Initialize, so repeated sets add up
                // rather than replace it.
                m_control.AddRange( value );
            }
        }

        /// <summary>
        /// PostProcessのチェック処理でエラーがあった場合に
        /// 各設定タブの状態を回復を設定するためのプロパティです。
        /// </summary>
        public JobSettingState SettingState
        {
            // Only this class reads the state; the owner supplies it through the public setter.
            private get;
            set;
        }

        /// <summary>
        /// Validating発生時に開いているバルーンを非表示にする処理です。
        /// 各Validating時に各タブのValidatingで開いている
        /// バルーンを非表示にする処理を追加してあります。
        /// </summary>
        public override void SwitchShowBalloon()
        {
            // Switches this page's maximum balloon, then raises SwitchShowBalloonJobSettingControl
            // so that other areas can do the same for theirs.
            MessageHelper.SwitchShowBalloon( m_maxNumericUpDown, m_toolTipMax );
            EventArgs eventArgs = new EventArgs();
            SwitchShowBalloonJobSettingControl( this, eventArgs );
        }

        /// <summary>
        /// 非表示時に表示するバルーンを表示する処理です。
        /// </summary>
        public void SwitchShowBalloonThis()
        {
            // Unlike SwitchShowBalloon, this switches only this page's balloon and raises no
            // event.
            MessageHelper.SwitchShowBalloon( m_maxNumericUpDown, m_toolTipMax );
        }

        /// <summary>
        /// 開いているバルーンを非表示にする処理です。
        /// </summary>
        public override void HideBalloon()
        {
            // Tag is set to false before SwitchShowBalloon hands m_toolTipMax to MessageHelper.
            // After that, HideBalloonJobSettingControl is raised for the other areas.
            m_toolTipMax.Tag = false;
            SwitchShowBalloon();
            EventArgs eventArgs = new EventArgs();
            HideBalloonJobSettingControl( this, eventArgs );
        }
    }
}
