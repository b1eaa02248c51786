/*
 * Shows a list of access servers in a virtual-mode grid whose values come from a fixed 16-row
 * DataTable. On entering the page the table is refilled with blank rows and server diagnosis data
 * is fetched once through the business-logic interface via DiagnoseProcess. Each SERVER_DIAGNOSIS
 * row is turned into display values (icon, server type, DB type, status text) through lookup
 * tables in DiagnoseCommon. A MonitorAssist worker, set up in Initialize with the same fetch call,
 * repeats the fetch while monitoring mode is on, and SetView(DataSet) accepts a DataSet from
 * outside the page. The grid reads each cell on demand through CellValueNeeded.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using BLInterface = GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    public partial class DiagnoseServerAccessControl : DiagnosePage
    {
        #region Fields

        /// <summary>
        /// Holds the most recent diagnosis result, from either the direct fetch or
        /// SetView(DataSet); SetView() reads its SERVER_DIAGNOSIS table, so it must be assigned
        /// before that call.
        /// </summary>
        private DataSet m_dataSet;                          // サーバー稼働状態画面用DataSet

        /// <summary>
        /// Holds exactly the rows the grid displays; EraseData indexes rows 0 to 15 directly, so
        /// the table must already hold 16 rows when it runs.
        /// </summary>
        private DataTable m_tableAccessServerList;          // グリッド明細表示用DataTable
        /// <summary>
        /// A default DataView with no sort or filter, so its row index matches the table's row
        /// order; CellValueNeeded reads cells through it by grid row index.
        /// </summary>
        private DataView m_viewAccessServerList;            // グリッド明細表示用DataView

        #endregion

        #region Constructors

        public DiagnoseServerAccessControl()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it sets properties on the grid and
            // columns that the designer code creates.
            Initialize();
        }

        #endregion

        #region Initialize event

        private void Initialize()
        {
            // レイアウトが変動しないようにパフォーマンス状態ボタンを非表示
            m_performanceStateTitle.Visible = false;
            m_performanceStateTitleButton.Visible = false;

            // ボタンへのショートカットキー設定
            AcceptButton = m_closeButton;
            CancelButton = m_closeButton;

            // DataGridViewMaster アクセスサーバー一覧
            // ヘッダーセルスタイル
            m_accessServerListDataGridView.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            // 行ヘッダーセルスタイル
            m_accessServerListDataGridView.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // 列
            m_columnDiagnoseServerWarning.DataPropertyName          = "WARNING";
            // CellValueNeeded uses each grid column's DataPropertyName as the key into the
            // DataTable, so these strings must match the table column names added below.
            m_columnDiagnoseServerNo.DataPropertyName               = "NO";
            m_columnDiagnoseServerAccessServerName.DataPropertyName = "SRV_NM";
            m_columnDiagnoseServerServerKind.DataPropertyName       = "SRV_TYP_CD";
            m_columnDiagnoseServerDBKind.DataPropertyName           = "DB_TYP_CD";
            m_columnDiagnoseServerState.DataPropertyName            = "STATUS";

            // DataTable
            m_tableAccessServerList = new DataTable();
            // These column types limit what SetView and EraseData may store: WARNING holds an Icon
            // or DBNull, NO a UInt16 or DBNull, and the rest strings.
            m_tableAccessServerList.Columns.Add("WARNING",        typeof(Icon));
            m_tableAccessServerList.Columns.Add("NO",             typeof(UInt16));
            m_tableAccessServerList.Columns.Add("SRV_NM",         typeof(String));
            m_tableAccessServerList.Columns.Add("SRV_TYP_CD",     typeof(String));
            m_tableAccessServerList.Columns.Add("DB_TYP_CD",      typeof(String));
            m_tableAccessServerList.Columns.Add("STATUS",         typeof(String));

            // DataView
            m_viewAccessServerList = new DataView(m_tableAccessServerList);

            // 監視アシスト
            m_monitorAssist = new MonitorAssist(this);
            // Uses the same business-logic call as GetServerDiagnosisData, but is marked as
            // monitor-driven and sets no successAfterProcess, so its results are handled by the
            // RunWorkerCompleted handler below.
            AsyncProcessControl blControl = new AsyncProcessControl()
            {
                page = this,
                caption = Properties.Messages.MonitorAssist_MonitorStart_Executing,
                blIf = BLInterfaceCall_GetServerDiagnosisData,
                isCausedByMonitor = true
            };
            // The argument and both handlers are attached here once, before EnterPage or
            // MonitorStart can call Start.
            m_monitorAssist.Argument = blControl;
            m_monitorAssist.DoWork += DiagnoseProcess.AsyncProcess_DoWork;
            m_monitorAssist.RunWorkerCompleted += DiagnoseProcess.MonitorProcess_RunWorkerCompleted;
        }

        #endregion

        #region LoadResource event

        public override void LoadResource()
        {
            System.Resources.ResourceManager resource = Properties.Resources.ResourceManager;
            ResourceHelper.LoadResource( resource, this );

            // The grid's top-left header text is assigned here, after the general resource pass
            // over the controls.
            m_accessServerListDataGridView.TopLeftHeaderCell.Value = Properties.Resources.DiagnoseServerAccessControl_m_accessServerListDataGridView_TopLeft;
        }

        #endregion

        #region About View

        public override void EnterPage( PageData pageData )
        {
            // Refreshes the button and label text for the current monitoring mode before any data
            // is loaded.
            SetViewMonitor();

            // 初期表示
            m_tableAccessServerList.Rows.Clear();
            // グリッドの場所だけ確保
            CreateDataTriggerList();
            // The rows were just cleared and 16 blank rows added, so EraseData's fixed indexes are
            // valid; this then erases them and runs the fetch to completion before the monitor
            // check below.
            DataToView();

            // 表示データ取得に成功している場合のみ監視開始
            if( IsSuccessLoadData && GetMonitorStatus() )
            {
                // Monitoring resumes automatically when the page is re-entered while monitoring
                // mode is still set.
                m_monitorAssist.Start( true );
            }
        }

        /// <summary>
        /// 画面を表示する
        /// </summary>
        internal override void SetViewMonitor()
        {
            // 監視モード設定されている場合
            if( GetMonitorStatus() )
            {
                // While monitoring, the start button takes the stop text, and
                // ClickMonitorStartButton then stops monitoring when it is clicked.
                m_startMonitorButton.Text = Properties.Resources.DiagnoseNowErrorControl_m_stopMonitorButton_Text;
                m_monitorState.Text       = Properties.Resources.DiagnoseNowErrorControl_m_monitorState_Text;
            }
            else
            {
                m_startMonitorButton.Text = Properties.Resources.DiagnoseNowErrorControl_m_startMonitorButton_Text;
                m_monitorState.Text       = Properties.Resources.DiagnoseNowErrorControl_m_monitorState_Text2;
            }
        }

        /// <summary>
        /// データテーブルの作成
        /// </summary>
        private void CreateDataTriggerList()
        {
            // The row count of 16 is fixed; EraseData's loop and SetView's row limit both depend
            // on it. The virtual-mode grid has no data source, so its RowCount is set to match by
            // hand.
            for( Int32 i = 0; i < 16; i++ )
            {
                m_tableAccessServerList.Rows.Add();
            }

            // 明細件数
            m_accessServerListDataGridView.RowCount = m_tableAccessServerList.Rows.Count;
        }

        /// <summary>
        /// 表示用テーブルのクリア
        /// </summary>
        private void EraseData()
        {
            // Precondition: at least 16 rows must exist, which CreateDataTriggerList ensures.
            for( Int32 i = 0; i < 16; i++ )
            {
                DataRow row = m_tableAccessServerList.Rows[i];
                // ItemArray replaces the whole row at once, so values must follow the table's
                // column order: WARNING, NO, SRV_NM, SRV_TYP_CD, DB_TYP_CD, STATUS.
                row.ItemArray = new Object[] {
                    DBNull.Value,     // WARNING
                    DBNull.Value,     // NO
                    "",               // SRV_NM
                    "",               // SRV_TYP_CD
                    "",               // DB_TYP_CD
                    "",               // STATUS
                };
            }
        }

        /// <summary>
        /// 表示用のデータ値変更
        /// </summary>
        private void DataToView()
        {
            // Clearing before the fetch means values from an earlier load do not survive into the
            // new one.
            EraseData();
            GetServerDiagnosisData();
        }

        /// <summary>
        /// 取得したデータを表示用に変換しテーブルに登録する
        /// </summary>
        private void SetView()
        {
            // If the DataSet has no SERVER_DIAGNOSIS table the rows stay blank, but the grid is
            // still invalidated.
            DataTable tableServerDiagnosis = m_dataSet.Tables["SERVER_DIAGNOSIS"];
            if( tableServerDiagnosis != null )
            {
                int dispIndex = 0;
                foreach( DataRow bl in tableServerDiagnosis.Rows )
                {
                    // Only 16 display rows are created and SetView never adds rows, so servers
                    // beyond the last display row are not shown.
                    if( dispIndex >= m_tableAccessServerList.Rows.Count )
                    {
                        break;
                    }
                    // dispIndex advances for every source row, even one with an empty SRV_NM,
                    // which leaves a blank display row instead of being skipped: for source rows
                    // A, empty, C, display rows 0, 1 and 2 show A, blank and C.
                    DataRow ui = m_tableAccessServerList.Rows[dispIndex++];

                    String srvNm      = bl.Field<String>( "SRV_NM" );
                    if( !String.IsNullOrEmpty( srvNm ) )
                    {
                        ui.ItemArray = new Object[] {
                            SetWarning( bl ),        // WARNING
                            bl["ODR"],               // NO
                            srvNm,                   // SRV_NM
                            SetServerType( bl ),     // SRV_TYP_CD
                            SetDBType( bl ),         // DB_TYP_CD
                            SetStatus( bl ),         // STATUS
                        };
                    }
                }
            }
            // In virtual mode the grid asks for values only when painting, so this repaint makes
            // CellValueNeeded read the new table contents.
            m_accessServerListDataGridView.Invalidate();
        }

        /// <summary>
        /// DataSetの値でView領域を埋める
        /// </summary>
        internal override void SetView( DataSet ds )
        {
            // All 16 rows are erased before refilling, so rows from an earlier, longer result do
            // not remain when fewer servers come back.
            m_dataSet = ds;
            EraseData();
            SetView();
        }

        /// <summary>
        /// 警告メッセージの設定
        /// </summary>
        /// <param name="blRow"></param>
        /// <returns></returns>
        private Object SetWarning( DataRow blRow )
        {
            // Returns DBNull, the same value EraseData stores, when STATUS is null or has no entry
            // in the warning map.
            Object result = DBNull.Value;
            if( blRow.IsNull( "STATUS" ) )
            {
                return result;
            }

            // Field<UInt16> requires STATUS to be stored as UInt16; the same code drives both the
            // warning icon and the SetStatus text.
            UInt16 status = blRow.Field<UInt16>( "STATUS" );
            if( DiagnoseCommon.ServerStatus2Warning.ContainsKey( status ) )
            {
                result = DiagnoseCommon.ServerStatus2Warning[status];
            }

            return result;
        }

        /// <summary>
        /// サーバータイプの設定
        /// </summary>
        /// <param name="blRow"></param>
        /// <returns></returns>
        private String SetServerType( DataRow blRow )
        {
            String result = String.Empty;
            if( blRow.IsNull( "SRV_TYP_CD" ) )
            {
                return result;
            }

            // A server type code that is not in the map shows as an empty string rather than the
            // raw number.
            UInt16 serverType = blRow.Field<UInt16>( "SRV_TYP_CD" );
            if( DiagnoseCommon.ServerType2Resource.ContainsKey( serverType ) )
            {
                result = DiagnoseCommon.ServerType2Resource[serverType];
            }

            return result;
        }

        /// <summary>
        /// DBタイプの設定
        /// </summary>
        /// <param name="blRow"></param>
        /// <returns></returns>
        private String SetDBType( DataRow blRow )
        {
            String result = String.Empty;
            if( blRow.IsNull( "DB_TYP_CD" ) )
            {
                return result;
            }

            // The branch depends on the server type, not the DB code: with SRV_TYP_CD 2 and
            // DB_TYP_CD 5 the fixed application text is shown; with SRV_TYP_CD 1 and DB_TYP_CD 5
            // the entry DBType2Resource[5m] is shown if it exists, otherwise an empty string.
            UInt16 serverType = blRow.Field<UInt16>( "SRV_TYP_CD" );
            if( 2 == serverType )
            {
                result = Properties.Resources.DiagnoseServerAccessControl_DBType_ServerTypeApp;
            }
            else
            {
                // DB_TYP_CD is read as decimal, unlike the other codes, so DBType2Resource is
                // keyed by decimal.
                decimal dbType = blRow.Field<decimal>( "DB_TYP_CD" );
                if( DiagnoseCommon.DBType2Resource.ContainsKey( dbType ) )
                {
                    result = DiagnoseCommon.DBType2Resource[dbType];
                }
            }

            return result;
        }
        
        /// <summary>
        /// ステータスの設定
        /// </summary>
        /// <param name="blRow"></param>
        /// <returns></returns>
        private String SetStatus( DataRow blRow )
        {
            String result = String.Empty;
            if( blRow.IsNull( "STATUS" ) )
            {
                return result;
            }

            UInt16 status = blRow.Field<UInt16>( "STATUS" );
            if( DiagnoseCommon.ServerStatus2Resource.ContainsKey( status ) )
            {
                result = DiagnoseCommon.ServerStatus2Resource[status];
            }

            return result;
        }

        /// <summary>
        /// Always allows leaving and stops the worker, passing the current mode as the argument;
        /// monitoring mode itself is not cleared here as it is in MonitorStop, so EnterPage can
        /// restart monitoring later.
        /// </summary>
        public override Boolean CanLeavePage( PageData pageData )
        {
            // 監視モードの場合は監視停止
            if( m_monitorStatus )
            {
                m_monitorAssist.Stop( true );
            }
            else
            {
                m_monitorAssist.Stop( false );
            }
            return true;
        }

        #endregion

        #region ClickButton event

        /// <summary>
        /// 閉じるボタン
        /// </summary>
        private void ClickCloseButton( Object sender , EventArgs e )
        {
            OnPageClosed( EventArgs.Empty );
        }

        /// <summary>
        /// 監視開始ボタン
        /// </summary>
        private void ClickMonitorStartButton( Object sender , EventArgs e )
        {
            // One button toggles monitoring, based on the stored mode rather than on the button
            // text.
            if( !GetMonitorStatus() )
            {
                // 監視開始
                MonitorStart();
            }
            else
            {
                // 監視停止
                MonitorStop( false );
            }
        }
        
        /// <summary>
        /// モニターを開始する
        /// </summary>
        internal override void MonitorStart()
        {
            // 監視モード開始
            SetMonitorStatus( true );
            // 監視アシスト開始
            m_monitorAssist.Start( false );
            // モード開始
            SetViewMonitor();
        }

        /// <summary>
        /// 監視停止ボタン
        /// </summary>
        private void ClickMonitorStopButton( Object sender , EventArgs e )
        {
            // 監視停止
            MonitorStop( false );
        }
        
        /// <summary>
        /// モニターを終了する
        /// </summary>
        internal override void MonitorStop( Boolean withDialog )
        {
            // 監視モードから抜ける
            SetMonitorStatus( false );
            // 監視アシスト停止
            m_monitorAssist.Stop( withDialog );
            // モード開始
            SetViewMonitor();
        }

        /// <summary>
        /// パフォーマンス状態ボタン
        /// </summary>
        private void ClickPerformanceStateButton( Object sender , EventArgs e )
        {
            // The mode is saved so it can be restored after the modal dialog; monitoring is
            // stopped while the dialog is open.
            Boolean monitorStatus = GetMonitorStatus();
            if( monitorStatus )
            {
                MonitorStop( true );
            }

            using( PerformanceStateForm dialog = new PerformanceStateForm() )
            {
                // The reconnection state goes into the dialog and is copied back after it closes,
                // because the dialog may change it.
                dialog.ConnectionReconnected = CommonConnectionReconnected;
                dialog.ShowDiagnoseForm( this );
                CommonConnectionReconnected = dialog.ConnectionReconnected;
            }

            if( monitorStatus )
            {
                MonitorStart();
            }
            else
            {
                // When monitoring was off, the worker is stopped again without a dialog and the
                // view text is refreshed.
                MonitorStop( false );
            }
        }

        #endregion

        #region DataGridView event

        /// <summary>
        /// アクセスサーバー一覧で値表示が必要になった場合
        /// </summary>
        private void CellValueNeededAccessServerListDataGridView( Object sender , DataGridViewCellValueEventArgs e )
        {
            // A row index past the view's count leaves e.Value unset, so that cell stays empty.
            if( e.RowIndex < m_viewAccessServerList.Count )
            {
                DataRowView rowView = m_viewAccessServerList[e.RowIndex];
                DataRow row = rowView.Row;

                // The table column is found by the grid column's DataPropertyName, so the WARNING
                // cell receives the stored Icon or DBNull.
                e.Value = row[m_accessServerListDataGridView.Columns[e.ColumnIndex].DataPropertyName];
            }
        }

        #endregion

        #region GetServerDiagnoseDate

        public void GetServerDiagnosisData()
        {
            AsyncProcessControl blControl = new AsyncProcessControl()
            {
                page = this,
                caption = Properties.Messages.DiagnoseServerAccessControl_GetServerDiagnosisData_Executing,
                blIf = BLInterfaceCall_GetServerDiagnosisData,
                successAfterProcess = AsyncSuccessProcess_GetServerDiagnosisData,
            };

            // blControl is passed by ref so AsyncProecess can update it, including doNextPrrocess,
            // which decides whether another pass runs.
            while( blControl.doNextPrrocess )
            {
                DiagnoseProcess.AsyncProecess( ref blControl, false );
            }
        }

        private Boolean BLInterfaceCall_GetServerDiagnosisData( AsyncProcessControl blControl , out DataSet ds )
        {
            // Returns the call's success flag and hands back the DataSet through ds; ConnectionID
            // selects the connection the query uses.
            return BLInterface.UnitDiagnosisFormIF.GetServerDiagnosisData( ConnectionID , out ds );
        }

        private void AsyncSuccessProcess_GetServerDiagnosisData( AsyncProcessControl blControl )
        {
            // No EraseData here, because DataToView has already erased the rows before starting
            // the fetch.
            m_dataSet = blControl.ds;
            SetView();
        }

        #endregion
    }
}
