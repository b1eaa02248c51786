using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using static GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.PageControl;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;


namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// 条件付きデータベース情報通信アクションのオプション設定複数選択テーブルコントロールクラス
    /// </summary>
    public partial class ActionDBComOptionMultiSelectControl : ActionDBComChildControl
    {
        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ActionDBComOptionMultiSelectControl()
        {
            // The designer must run first, because Initialize reads the columns, grids and
            // checkboxes that InitializeComponent creates.
            InitializeComponent();

            Initialize();
        }

        #endregion

        #region Properties

        /// <summary>
        /// アクションID
        /// </summary>
        public UInt16 ActionID
        {
            // Passed as the action key to every DBCommunicationActionFormIF call, together with
            // JobID and RoutineType, so it must be set before EnterPage or LoadChildData triggers
            // the first load.
            get;
            set;
        }

        /// <summary>
        /// ルーチン内順序
        /// </summary>
        public UInt16 Order
        {
            get;
            set;
        }

        /// <summary>
        /// ジョブID
        /// </summary>
        public UInt16 JobID
        {
            // Part of the key used by GetData, SetData and both leave-page checks, and the second
            // error key GetErrorFromData builds is derived from it alone.
            get;
            set;
        }

        /// <summary>
        /// ルーチンタイプ
        /// </summary>
        public UInt16 RoutineType
        {
            // Passed to the data calls and cast to UInt16 again in CanLeavePageOK; it is also
            // given to GetActionErrorNote to form the first error key.
            get;
            set;
        }

        #endregion

        #region Initialization

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void Initialize()
        {
            // All suppression flags start false so that user clicks are treated as edits; the Set
            // methods raise a flag only for the duration of their own programmatic Checked
            // assignments.
            this.m_ignoreChangedTarget = false;
            this.m_ignoreChangedMax = false;
            this.m_ignoreChangedClear = false;

            // Each grid gets its backing table, view and assist object here, so LoadResource and
            // EnterPage can rely on the rows already existing.
            InitializeGridTarget();

            // The max grid is built the same way as the target grid, but with a single row instead
            // of two.
            InitializeGridMax();

            // コントロール配列の作成
            this.m_control = new List<ControlField>()
            {
                new ControlField( "TRGT_NM_FG", this.m_checkTarget )
                ,new ControlField( "MAX_REC_CLR_FG", this.m_checkClear )
                ,new ControlField( "MAX_REC_FG", this.m_checkMax )
                ,new ControlField( "SLCT_FLD_DFLT_FG", this.m_checkSubstitution )
                ,new ControlField( "", this.m_gridTarget )
                ,new ControlField( "", this.m_gridMax )
            };
        }

        /// <summary>
        /// 対象数表
        /// </summary>
        private void InitializeGridTarget()
        {
            // 列定義
            ActionCommon.SetComboDBAllocateValueType( this.m_columnTargetDataType );

            // Each DataPropertyName must equal a column name of m_tableTarget, because the
            // virtual-mode handlers find the row field by the grid column's DataPropertyName.
            this.m_columnTargetData.DataPropertyName = "UI_TARGET_NUM_DATA";
            this.m_columnTargetDataType.DataPropertyName = "UI_TARGET_NUM_DATA_TYPE";

            // データ領域
            this.m_tableTarget = new DataTable();
            // The first column stores a Data.Data object rather than text; the second stores the
            // UInt16 display type shown by the read-only combo column.
            this.m_tableTarget.Columns.Add( "UI_TARGET_NUM_DATA", typeof( Data.Data ) );
            this.m_tableTarget.Columns.Add( "UI_TARGET_NUM_DATA_TYPE", typeof( UInt16 ) );

            // The grid is not data-bound; the handlers and the assist index rows through this
            // view, so grid row index N maps to view row N.
            this.m_viewTarget = new DataView( this.m_tableTarget );

            // The assist performs the grid's copy, paste, clear and edit operations and calls back
            // into this control for each cell or row it changes, through the three delegates set
            // below.
            this.m_gridAssistTarget = new CustomDataGridViewAssist( this.m_gridTarget, this.m_viewTarget );
            this.m_gridAssistTarget.PasteCell = new CustomDataGridViewAssist.PasteCellHandler( PasteCellTarget );
            this.m_gridAssistTarget.ClearCell = new CustomDataGridViewAssist.ClearCellHandler( ClearCellTarget );
            this.m_gridAssistTarget.ClearRow = new CustomDataGridViewAssist.ClearRowHandler( ClearRowTarget );

            this.m_gridTarget.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            // データを作成
            this.m_tableTarget.Rows.Add();
            // Two rows are created: row 0 holds the target number and row 1 holds the select item,
            // matching the TRGT_NM_* and SLCT_NM_* fields that DataToView and ViewToData map by
            // row index.
            this.m_tableTarget.Rows.Add();
            // In virtual mode the grid has no rows of its own; RowCount must match the table, or
            // CellValueNeeded would index past the view's end.
            this.m_gridTarget.RowCount = this.m_tableTarget.Rows.Count;
        }

        /// <summary>
        /// 最大数表
        /// </summary>
        private void InitializeGridMax()
        {
            // 列定義
            ActionCommon.SetComboDBAllocateValueType( this.m_columnMaxDataType );

            // As with the target grid, these names link the grid columns to the m_tableMax columns
            // for the CellValueNeeded and CellValuePushed lookups.
            this.m_columnMaxData.DataPropertyName = "UI_MAX_RECORD_DATA";
            this.m_columnMaxDataType.DataPropertyName = "UI_MAX_RECORD_DATA_TYPE";

            // データ領域
            this.m_tableMax = new DataTable();
            this.m_tableMax.Columns.Add( "UI_MAX_RECORD_DATA", typeof( Data.Data ) );
            this.m_tableMax.Columns.Add( "UI_MAX_RECORD_DATA_TYPE", typeof( UInt16 ) );

            this.m_viewMax = new DataView( this.m_tableMax );

            this.m_gridAssistMax = new CustomDataGridViewAssist( this.m_gridMax, this.m_viewMax );
            this.m_gridAssistMax.PasteCell = new CustomDataGridViewAssist.PasteCellHandler( PasteCellMax );
            this.m_gridAssistMax.ClearCell = new CustomDataGridViewAssist.ClearCellHandler( ClearCellMax );
            this.m_gridAssistMax.ClearRow = new CustomDataGridViewAssist.ClearRowHandler( ClearRowMax );

            this.m_gridMax.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            // データを作成
            this.m_tableMax.Rows.Add();
            // Only one row exists, so every max-grid index used elsewhere in this class is 0.
            this.m_gridMax.RowCount = this.m_tableMax.Rows.Count;
        }

        #endregion

        #region Resources

        /// <summary>
        /// リソースメッセージ化
        /// </summary>
        public override void LoadResource()
        {
            // Texts come from the project's resource manager; ResourceHelper.LoadResource is
            // called once for the control and once for each context menu.
            System.Resources.ResourceManager resources = Properties.Resources.ResourceManager;

            // コントロールの呼出
            ResourceHelper.LoadResource( resources, this );

            // メニューの呼出
            ResourceHelper.LoadResource( resources, this, this.m_menuTarget );

            // メニューの呼出
            ResourceHelper.LoadResource( resources, this, this.m_menuMax );
            
            // 行ヘッダーの呼出
            this.m_gridTarget.Rows[ 0 ].HeaderCell.Value = Resources.ActionDBComOptionMultiSelectControl_m_gridTarget_Target;

            // 行ヘッダーの呼出
            this.m_gridTarget.Rows[ 1 ].HeaderCell.Value = Resources.ActionDBComOptionMultiSelectControl_m_gridTarget_Select;

            // 行ヘッダーの呼出
            this.m_gridMax.Rows[ 0 ].HeaderCell.Value = Resources.ActionDBComOptionMultiSelectControl_m_gridMax_Max;
        }

        #endregion

        #region Page Event

        /// <summary>
        /// ページ開始
        /// </summary>
        /// <param name="pageData"></param>
        public override void EnterPage( PageData pageData )
        {
            // データの読込
            this.m_tableTarget.Rows.Clear();
            // Both tables are emptied and refilled with placeholder rows before loading, so rows
            // that DataToView does not overwrite still show Data.Empty with type 0; the row counts
            // stay 2 and 1, and the existing grid RowCount values stay valid.
            this.m_tableMax.Rows.Clear();
            CreateDataTarget();
            CreateDataMax();
            // DataToView sets the checkboxes with their suppression flags raised, and m_editing is
            // reset right after, so a freshly loaded page reports that it is not editing.
            DataToView();

            // 入力なし
            this.m_editing = false;
        }

        /// <summary>
        /// 対象数表データを作成する
        /// </summary>
        private void CreateDataTarget()
        {
            // Every row starts as Data.Empty with type 0, which is what the page shows when
            // OPTION_CONDITIONS is missing or does not have exactly one row.
            this.m_tableTarget.Rows.Add( Data.Data.Empty, (ushort)0 );
            this.m_tableTarget.Rows.Add( Data.Data.Empty, (ushort)0 );
        }

        /// <summary>
        /// 最大数表データを作成する
        /// </summary>
        private void CreateDataMax()
        {
            this.m_tableMax.Rows.Add( Data.Data.Empty, (ushort)0 );
        }

        /// <summary>
        /// データテーブル→テーブルビュー
        /// </summary>
        private void DataToView()
        {
            // 型変換ヘルパーの再生成
            if ( this.m_dataHelper != null )
            {
                // The helper is disposed before it is replaced, so only one DataHelper instance is
                // held at a time; the same dispose-then-recreate pattern is repeated before each
                // validation and paste.
                this.m_dataHelper.Dispose();
                this.m_dataHelper = null;
            }
            this.m_dataHelper = new DataHelper();

            // データを読み込む
            LoadDataSet();
            // The row is copied only when exactly one row exists; with zero or several rows,
            // nothing is read and the placeholder rows from EnterPage stay in place.
            DataTable dt = this.m_dataSet.Tables[ "OPTION_CONDITIONS" ];
            if ( ( dt != null ) && ( dt.Rows.Count == 1 ) )
            {
                DataRow row = dt.Rows[ 0 ];

                // 対象数指定有無
                SetTargetNum( (UInt16)row[ "TRGT_NM_FG" ] );

                // 最大数指定有無
                SetMax( (UInt16)row[ "MAX_REC_FG" ] );

                // ゼロクリア指定有無
                SetClear( (UInt16)row[ "MAX_REC_CLR_FG" ] );

                // 補完指定有無
                SetSubstitution( (UInt16)row[ "SLCT_FLD_DFLT_FG" ] );

                DataRow r;

                // 対象数
                r = this.m_tableTarget.Rows[ 0 ];
                UInt16 t_class = (UInt16)row[ "TRGT_NM_CLS_CD" ];
                UInt16 t_tag = (UInt16)row[ "TRGT_NM_DT_TG_ID" ];
                UInt16 t_id = (UInt16)row[ "TRGT_NM_DT_ID" ];
                // The target and select rows carry no constant, so MakeData receives 0 and
                // string.Empty as the data type and constant.
                Data.Data t_data = this.m_dataHelper.MakeData( t_class, t_tag, t_id, 0, string.Empty );
                UInt16 t_type = this.m_dataHelper.GetDisplayDataType( t_data, 0 );
                r.ItemArray = new object[]
                {
                    t_data
                    ,t_type
                };

                // 対象クリア項目
                r = this.m_tableTarget.Rows[ 1 ];
                UInt16 s_class = (UInt16)row[ "SLCT_NM_CLS_CD" ];
                UInt16 s_tag = (UInt16)row[ "SLCT_NM_DT_TG_ID" ];
                UInt16 s_id = (UInt16)row[ "SLCT_NM_DT_ID" ];
                // The same three-field mapping as for the target row, taken from the SLCT_NM_*
                // columns and written to table row 1.
                Data.Data s_data = this.m_dataHelper.MakeData( s_class, s_tag, s_id, 0, string.Empty );
                UInt16 s_type = this.m_dataHelper.GetDisplayDataType( s_data, 0 );
                r.ItemArray = new object[]
                {
                    s_data
                    ,s_type
                };

                // 最大数
                r = this.m_tableMax.Rows[ 0 ];
                UInt16 mr_class = (UInt16)row[ "MAX_REC_CLS_CD" ];
                UInt16 mr_tag = (UInt16)row[ "MAX_REC_DT_TG_ID" ];
                UInt16 mr_id = (UInt16)row[ "MAX_REC_DT_ID" ];
                String mr_cnst = (String)row[ "MAX_REC_CNST" ];
                UInt16 mr_dtype = (UInt16)row[ "MAX_REC_DT_TYP_CD" ];
                // Only the max row can hold a constant: MAX_REC_CNST and MAX_REC_DT_TYP_CD go into
                // MakeData here, and ViewToData later derives them back from Data.Value and
                // GetConstDataType.
                Data.Data mr_data = this.m_dataHelper.MakeData( mr_class, mr_tag, mr_id, mr_dtype, mr_cnst );
                UInt16 mr_type = this.m_dataHelper.GetDisplayDataType( mr_data, 0 );
                r.ItemArray = new object[]
                {
                    mr_data
                    ,mr_type
                };
            }

            // フォーカス位置の再描画
            this.m_gridTarget.Invalidate();
            // Setting the table values does not repaint a virtual-mode grid by itself; Invalidate
            // makes the grids query CellValueNeeded again.
            this.m_gridMax.Invalidate();
        }

        /// <summary>
        /// データベースからデータを取得する
        /// </summary>
        private void LoadDataSet()
        {
            // m_dataSet is replaced on each call, so any unsaved changes in the previous DataSet
            // are discarded when the page is reloaded.
            DBCommunicationActionFormIF.GetData( this.JobID, this.RoutineType, this.ActionID, out this.m_dataSet );

            // Tables to drop are collected first and removed in a second loop, because removing
            // them inside the first loop would change the collection being enumerated.
            List<DataTable> delete = new List<DataTable>();
            foreach ( DataTable dt in this.m_dataSet.Tables )
            {
                if ( dt.TableName != "OPTION_CONDITIONS" )
                {
                    delete.Add( dt );
                }
            }
            // After this loop, OPTION_CONDITIONS is the only table left, so SetData later receives
            // a DataSet with just that table.
            foreach ( DataTable dt in delete )
            {
                this.m_dataSet.Tables.Remove( dt );
            }
        }

        /// <summary>
        /// テーブルビュー→データテーブル
        /// </summary>
        private void ViewToData()
        {
            // m_dataSet must already have been loaded by DataToView; the write-back is skipped
            // under the same exactly-one-row condition used when loading.
            DataTable dt = this.m_dataSet.Tables[ "OPTION_CONDITIONS" ];
            if ( ( dt != null ) && ( dt.Rows.Count == 1 ) )
            {
                DataRow row = dt.Rows[ 0 ];

                // Each flag is written as a UInt16 0 or 1 from the checkbox state, mirroring the
                // values Set* read during loading.
                row[ "TRGT_NM_FG" ] = GetTargetNum();

                row[ "MAX_REC_CLR_FG" ] = GetClear();

                row[ "MAX_REC_FG" ] = GetMax();

                row[ "SLCT_FLD_DFLT_FG" ] = GetSubstitution();

                DataRow r;

                // 対象数
                r = this.m_tableTarget.Rows[ 0 ];
                // The cast requires the cell to hold a Data.Data; the placeholder rows and every
                // clear path store Data.Data.Empty, not DBNull.
                Data.Data t_data = (Data.Data)r[ "UI_TARGET_NUM_DATA" ];
                row[ "TRGT_NM_CLS_CD" ] = t_data.Category;
                row[ "TRGT_NM_DT_TG_ID" ] = t_data.Tag;
                row[ "TRGT_NM_DT_ID" ] = t_data.ID;

                // 対象クリア項目
                r = this.m_tableTarget.Rows[ 1 ];
                Data.Data s_data = (Data.Data)r[ "UI_TARGET_NUM_DATA" ];
                row[ "SLCT_NM_CLS_CD" ] = s_data.Category;
                row[ "SLCT_NM_DT_TG_ID" ] = s_data.Tag;
                row[ "SLCT_NM_DT_ID" ] = s_data.ID;

                // 最大数
                r = this.m_tableMax.Rows[ 0 ];
                Data.Data mr_data = (Data.Data)r[ "UI_MAX_RECORD_DATA" ];
                row[ "MAX_REC_CLS_CD" ] = mr_data.Category;
                row[ "MAX_REC_DT_TG_ID" ] = mr_data.Tag;
                row[ "MAX_REC_DT_ID" ] = mr_data.ID;
                // For a non-constant selection, Value is still written to MAX_REC_CNST, so this
                // column always receives whatever Data.Value holds.
                row[ "MAX_REC_CNST" ] = mr_data.Value;
                row[ "MAX_REC_DT_TYP_CD" ] = DataHelper.GetConstDataType( mr_data, 0 );
            }

            // SetData is called even when the single-row condition fails, and then passes back the
            // DataSet unchanged.
            DBCommunicationActionFormIF.SetData( this.JobID, this.RoutineType, this.ActionID, this.m_dataSet );
        }

        /// <summary>
        /// タブページ離脱データ反映時処理
        /// </summary>
        public override void FlushChildData()
        {
            // Called when the tab is left, so edits are stored in the business layer even when
            // CanLeavePage is not consulted.
            ViewToData();
        }

        /// <summary>
        /// 子コントロールへ読込処理(再描画するときも呼ばれることに注意!)
        /// </summary>
        public override void LoadChildData()
        {
            // This reload also runs for repaints, so any grid values not yet flushed through
            // ViewToData are replaced by a fresh GetData.
            DataToView();
        }

        #endregion

        #region Event

        #region 対象数チェックボックス

        /// <summary>
        /// チェック処理
        /// </summary>
        private void SetTargetNum( UInt16 targetNum )
        {
            // The flag is raised before Checked is set, so the CheckedChanged handler ignores this
            // programmatic change and does not mark the page as edited.
            this.m_ignoreChangedTarget = true;
            // Only the value 1 counts as checked; 0, 2 or any other value unchecks the box and
            // disables the grid.
            if ( targetNum == 1 )
            {
                this.m_checkTarget.Checked = true;
                // The grid's enabled state follows the checkbox; the designer starts the grid
                // disabled.
                this.m_gridTarget.Enabled = true;
            }
            else
            {
                this.m_checkTarget.Checked = false;
                this.m_gridTarget.Enabled = false;
            }
            this.m_ignoreChangedTarget = false;
        }

        /// <summary>
        /// チェック取得
        /// </summary>
        /// <returns></returns>
        private UInt16 GetTargetNum()
        {
            UInt16 result = 0;
            if ( this.m_checkTarget.Checked )
            {
                result = 1;
            }
            return result;
        }

        /// <summary>
        /// チェック状態変更時
        /// </summary>
        private void CheckedChangedCheckTarget( object sender, EventArgs e )
        {
            // After a user click, SetTargetNum is called again to enable or disable the grid; its
            // own Checked assignment does not change the value, and the raised flag keeps this
            // handler from acting twice.
            if ( !this.m_ignoreChangedTarget )
            {
                if ( this.m_checkTarget.Checked )
                {
                    SetTargetNum( 1 );
                    this.m_editing = true;
                }
                else
                {
                    SetTargetNum( 0 );
                    this.m_editing = true;
                }
            }
        }

        #endregion

        #region 最大数チェックボックス

        /// <summary>
        /// チェック処理
        /// </summary>
        private void SetMax( UInt16 max )
        {
            // Same pattern as SetTargetNum: the flag suppresses the change handler while the
            // checkbox and the max grid are synced to the stored value.
            this.m_ignoreChangedMax = true;
            if ( max == 1 )
            {
                this.m_checkMax.Checked = true;
                this.m_gridMax.Enabled = true;
            }
            else
            {
                this.m_checkMax.Checked = false;
                this.m_gridMax.Enabled = false;
            }
            this.m_ignoreChangedMax = false;
        }

        /// <summary>
        /// チェック取得
        /// </summary>
        /// <returns></returns>
        private UInt16 GetMax()
        {
            UInt16 result = 0;
            if ( this.m_checkMax.Checked )
            {
                result = 1;
            }
            return result;
        }

        /// <summary>
        /// チェック状態変更時
        /// </summary>
        private void CheckedChangedCheckMax( object sender, EventArgs e )
        {
            // A user toggle re-enters SetMax only to sync the max grid's enabled state, then marks
            // the page as edited.
            if ( !this.m_ignoreChangedMax )
            {
                if ( this.m_checkMax.Checked )
                {
                    SetMax( 1 );
                    this.m_editing = true;
                }
                else
                {
                    SetMax( 0 );
                    this.m_editing = true;
                }
            }
        }

        #endregion

        #region ゼロクリアチェックボックス

        /// <summary>
        /// チェック処理
        /// </summary>
        private void SetClear( UInt16 clear )
        {
            // Unlike the target and max flags, this checkbox controls no grid, so only its checked
            // state is set.
            this.m_ignoreChangedClear = true;
            if ( clear == 1 )
            {
                this.m_checkClear.Checked = true;
            }
            else
            {
                this.m_checkClear.Checked = false;
            }
            this.m_ignoreChangedClear = false;
        }

        /// <summary>
        /// チェック取得
        /// </summary>
        /// <returns></returns>
        private UInt16 GetClear()
        {
            UInt16 result = 0;
            if ( this.m_checkClear.Checked )
            {
                result = 1;
            }
            return result;
        }

        /// <summary>
        /// チェック状態変更時
        /// </summary>
        private void CheckedChangedCheckClear( object sender, EventArgs e )
        {
            if ( !this.m_ignoreChangedClear )
            {
                // Only marks the page as edited; the state is read back by GetClear when
                // ViewToData runs.
                this.m_editing = true;
            }
        }

        #endregion

        #region 補完チェックボックス

        /// <summary>
        /// チェック処理
        /// </summary>
        private void SetSubstitution( UInt16 substitution )
        {
            // m_ignoreChangedSubstitution is not set in Initialize, but as a bool field it starts
            // false, like the other three flags.
            this.m_ignoreChangedSubstitution = true;
            if ( substitution == 1 )
            {
                this.m_checkSubstitution.Checked = true;
            }
            else
            {
                this.m_checkSubstitution.Checked = false;
            }
            this.m_ignoreChangedSubstitution = false;
        }

        /// <summary>
        /// チェック取得
        /// </summary>
        /// <returns></returns>
        private UInt16 GetSubstitution()
        {
            UInt16 result = 0;
            if ( this.m_checkSubstitution.Checked )
            {
                result = 1;
            }
            return result;
        }

        /// <summary>
        /// チェック状態変更時
        /// </summary>
        private void CheckedChangedCheckSubstitution( object sender, EventArgs e )
        {
            if ( !this.m_ignoreChangedSubstitution )
            {
                // As with the clear flag, a user toggle changes nothing else on the page.
                this.m_editing = true;
            }
        }

        #endregion

        #region 対象数表

        #region セル操作

        /// <summary>
        /// セル値取得処理
        /// </summary>
        private void CellValueNeededGridTarget( object sender, DataGridViewCellValueEventArgs e )
        {
            // 表示対象行オブジェクト取得
            DataRowView v = (DataRowView)this.m_viewTarget[ e.RowIndex ];

            // 行オブジェクト取得
            DataRow r = v.Row;

            // 値を公開する
            e.Value = r[ this.m_gridTarget.Columns[ e.ColumnIndex ].DataPropertyName ];
        }

        /// <summary>
        /// セル値設定処理
        /// </summary>
        private void CellValuePushedGridTarget( object sender, DataGridViewCellValueEventArgs e )
        {
            // 表示対象行オブジェクト取得
            DataRowView v = (DataRowView)this.m_viewTarget[ e.RowIndex ];

            // 行オブジェクト取得
            DataRow r = v.Row;

            // 値を受取る
            r[ this.m_gridTarget.Columns[ e.ColumnIndex ].DataPropertyName ] = e.Value;

            // 表示を再描画する
            this.m_gridTarget.Invalidate();
        }

        /// <summary>
        /// セル値検証処理
        /// </summary>
        private void CellValidatingGridTarget( object sender, DataGridViewCellValidatingEventArgs e )
        {
            // Only a cell the user actually changed is validated; leaving an unchanged cell skips
            // the helper recreation and the CheckData call.
            if ( this.m_gridTarget.IsCurrentCellDirty )
            {
                if ( this.m_dataHelper != null )
                {
                    this.m_dataHelper.Dispose();
                    this.m_dataHelper = null;
                }
                // SetCellTarget uses m_dataHelper to compute the display type, so a fresh helper
                // is created before it runs.
                this.m_dataHelper = new DataHelper();

                // 表示対象行オブジェクト取得
                DataRowView v = (DataRowView)this.m_viewTarget[ e.RowIndex ];

                // 行オブジェクト取得
                DataRow r = v.Row;

                // 数値チェック
                bool valid = SetCellTarget( e.ColumnIndex, r, e.FormattedValue, true );
                // Cancelling keeps focus in the cell until a value passes CheckData or the edit is
                // undone.
                if ( !valid )
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// セルペースト処理
        /// </summary>
        /// <returns></returns>
        private bool SetCellTarget( int columnIndex, DataRow row, object formattedValue, bool withCheck )
        {
            // 編集可能セルでなければ終了
            if ( !IsEnabledCellTarget( columnIndex, row ) )
            {
                // Non-editable columns report success without writing anything, so validating or
                // pasting into the read-only type column is accepted as a no-op.
                return true;
            }

            // 数値チェック
            bool check;
            // The clear paths pass withCheck false, so Data.Data.Empty is written without going
            // through CheckData.
            if ( withCheck )
            {
                check = CheckItemGridTarget( formattedValue, columnIndex );
                if ( !check )
                {
                    return false;
                }
            }

            // result is never changed after this point, so once the check passes the method
            // returns true.
            bool result = true;

            // 内部型のペースト
            if ( ( this.m_columnTargetData.Index == columnIndex )
                && ( formattedValue is Data.Data ) )
            {
                Data.Data t_data = (Data.Data)formattedValue;
                // The row is written only when the value is already a Data.Data, and the type
                // column is recomputed from it; any other value leaves the row as it is here, and
                // CellValuePushed stores what the grid pushes.
                row[ "UI_TARGET_NUM_DATA" ] = t_data;
                row[ "UI_TARGET_NUM_DATA_TYPE" ] = this.m_dataHelper.GetDisplayDataType( t_data, 0 );
            }

            // 入力あり
            this.m_editing = true;

            // m_editing was set just above, even when nothing was written because the value was
            // not a Data.Data.
            return result;
        }

        /// <summary>
        /// 対象セルの編集可能性判定
        /// </summary>
        private bool IsEnabledCellTarget( int columnIndex, DataRow row )
        {
            // The row parameter is not consulted, so every row of the grid has the same editable
            // column: the data column.
            bool result = false;

            // 以下のセルは編集可能
            if ( this.m_columnTargetData.Index == columnIndex )
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// 項目チェック
        /// </summary>
        private bool CheckItemGridTarget( object value, int columnIndex )
        {
            // Only the data column is checked, against the column's ColumnType and the other
            // settings DataCommon.CheckData reads from it; any other column passes.
            if ( this.m_columnTargetData.Index == columnIndex )
            {
                // データセル
                if ( !DataCommon.CheckData( this.m_columnTargetData, value ) )
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// キー操作
        /// </summary>
        private void KeyDownGridTarget( object sender, KeyEventArgs e )
        {
            // Deleteキーが押された
            if ( e.KeyCode == Keys.Delete )
            {
                // Delete clears the selected cells without asking; rows are cleared only through
                // the delete-row menu, which asks first.
                ClearTarget();
            }
            // Ctrl + V が押された
            else if ( ( Keys.Control == ( Keys.Control & e.Modifiers ) ) && Keys.V == e.KeyCode )
            {
                // The mask test requires only that Control be among the modifiers, so Ctrl+Shift+V
                // and Ctrl+Alt+V also paste.
                PasteTarget();
            }
        }

        #endregion

        #region コンテキストメニュー

        /// <summary>
        /// メニュー開始
        /// </summary>
        private void CellContextMenuStripNeededGridTarget( object sender, DataGridViewCellContextMenuStripNeededEventArgs e )
        {
            // A RowIndex of -1 is the column header row, which gets no menu.
            if ( e.RowIndex >= 0 )
            {
                // 非編集なら
                if ( !this.m_gridTarget.IsCurrentCellInEditMode )
                {
                    // The menu is attached only while no cell is in edit mode; during editing no
                    // menu is assigned from here.
                    e.ContextMenuStrip = this.m_menuTarget;
                }
            }
        }

        /// <summary>
        /// メニュー開始
        /// </summary>
        private void OpeningMenuTarget( object sender, CancelEventArgs e )
        {
            // nop
        }

        /// <summary>
        /// 編集メニュー
        /// </summary>
        private void ClickMenuEditTarget( object sender, EventArgs e )
        {
            // The four menu commands delegate to the grid assist, which calls back into the
            // PasteCell, ClearCell and ClearRow handlers set in InitializeGridTarget.
            this.m_gridAssistTarget.Edit();
        }

        /// <summary>
        /// コピーペーストメニュー
        /// </summary>
        private void ClickMenuCopyTarget( object sender, EventArgs e )
        {
            this.m_gridAssistTarget.Copy();
        }

        /// <summary>
        /// コピーペーストメニュー
        /// </summary>
        private void ClickMenuPasteTarget( object sender, EventArgs e )
        {
            PasteTarget();
        }

        /// <summary>
        /// ペースト処理
        /// </summary>
        private void PasteTarget()
        {
            // 型変換ヘルパーの再生成
            if ( this.m_dataHelper != null )
            {
                this.m_dataHelper.Dispose();
                this.m_dataHelper = null;
            }
            // PasteCellTarget parses the pasted values with m_dataHelper, so the helper is
            // replaced before the assist starts calling it for each cell.
            this.m_dataHelper = new DataHelper();

            this.m_gridAssistTarget.Paste();

            // グリッドを再描画
            this.m_gridTarget.Invalidate();
        }

        /// <summary>
        /// ペースト処理
        /// </summary>
        private void PasteCellTarget( PasteCellEventArgs e )
        {
            // 編集可能セルでなければ終了
            if ( !IsEnabledCellTarget( e.ColumnIndex, e.Row ) )
            {
                // Cells outside the data column count as pasted successfully but stay unchanged,
                // so a multi-column paste does not fail on the type column.
                e.Result = true;
                return;
            }

            bool result = true;

            object data = e.Value;

            // 内部型ペースト
            if ( ( this.m_columnTargetData.Index == e.ColumnIndex ) )
            {
                Data.Data tmp;
                DataSet es;
                // The clipboard value is parsed into a Data.Data first; a parse failure shows the
                // parser's own error set and skips SetCellTarget.
                bool parse = this.m_dataHelper.TryParse( e.Value, out tmp, out es );
                if ( parse == false )
                {
                    MessageHelper.ShowError( this, es );
                    result = false;
                }
                else
                {
                    data = tmp;
                }
            }

            if ( result )
            {
                // After parsing, the value is checked like a typed entry; if the check fails, a
                // second, separate error is built from the column header and the raw pasted value.
                result = SetCellTarget( e.ColumnIndex, e.Row, data, true );
                if ( result == false )
                {
                    string note = MessageHelper.MakeErrorNote( new object[]
                    {
                        this.m_gridTarget.Columns[e.ColumnIndex].HeaderText, e.Value
                    } );
                    // The error DataSet is created with code 21764 and disposed by the using block
                    // once the message has been shown.
                    using ( DataSet error = MessageHelper.MakeErrorSet( 21764, 0, new object[]
                    {
                        0
                        ,string.Empty
                        ,note
                    } ) )
                    {
                        MessageHelper.ShowError( this, error );
                    }
                }
            }

            // The assist reads this result for each cell it pastes.
            e.Result = result;
        }

        /// <summary>
        /// クリア選択メニュー
        /// </summary>
        private void ClickMenuClearTarget( object sender, EventArgs e )
        {
            // The menu and the Delete key both reach ClearTarget, so they behave the same way.
            ClearTarget();
        }

        /// <summary>
        /// クリア処理１
        /// </summary>
        private void ClearTarget()
        {
            // false asks the assist to clear the selected cells; DeleteRowTarget passes true for
            // the row variant.
            this.m_gridAssistTarget.Clear( false );

            // グリッドを再描画
            this.m_gridTarget.Invalidate();
        }

        /// <summary>
        /// クリア処理２
        /// </summary>
        private void ClearCellTarget( ClearCellEventArgs e )
        {
            bool result = true;

            if ( this.m_columnTargetData.Index == e.ColumnIndex )
            {
                // Clearing writes Data.Data.Empty without a check, and SetCellTarget resets the
                // type column to the display type of the empty value.
                result = SetCellTarget( e.ColumnIndex, e.Row, Data.Data.Empty, false );
            }

            e.Result = result;
        }

        /// <summary>
        /// 行削除メニュー
        /// </summary>
        private void ClickMenuDeleteTarget( object sender, EventArgs e )
        {
            DeleteRowTarget();
        }

        /// <summary>
        /// 行削除処理
        /// </summary>
        private void DeleteRowTarget()
        {
            // The confirmation is shown, and rows are cleared, only when the assist's
            // IsDeleteMessage returns true.
            if ( this.m_gridAssistTarget.IsDeleteMessage() )
            {
                string msg = Properties.Messages.Common_ConfirmDeleteRow;
                // Button2, Cancel, is the default, so pressing Enter on the prompt leaves the rows
                // unchanged.
                DialogResult result = MessageHelper.ShowConfirm( this, msg, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2 );
                if ( DialogResult.OK == result )
                {
                    // Rows are not removed from the table; ClearRowTarget empties them instead,
                    // which keeps the two rows that DataToView, ViewToData and LoadResource index
                    // directly.
                    this.m_gridAssistTarget.Clear( true );

                    // グリッドを再描画
                    this.m_gridTarget.Invalidate();
                }
            }
        }

        /// <summary>
        /// 行削除処理
        /// </summary>
        private bool ClearRowTarget( DataRow row )
        {
            bool result = true;

            // The data column is always emptied, whichever column triggered the row clear, and the
            // check is bypassed because the empty value is written directly.
            result = SetCellTarget( this.m_columnTargetData.Index, row, Data.Data.Empty, false );

            return result;
        }

        #endregion

        #endregion

        #region 最大数表

        #region セル操作

        /// <summary>
        /// セル値取得処理
        /// </summary>
        private void CellValueNeededGridMax( object sender, DataGridViewCellValueEventArgs e )
        {
            // 表示対象行オブジェクト取得
            DataRowView v = (DataRowView)this.m_viewMax[ e.RowIndex ];

            // 行オブジェクト取得
            DataRow r = v.Row;

            // 値を公開する
            e.Value = r[ this.m_gridMax.Columns[ e.ColumnIndex ].DataPropertyName ];
        }

        /// <summary>
        /// セル値設定処理
        /// </summary>
        private void CellValuePushedGridMax( object sender, DataGridViewCellValueEventArgs e )
        {
            // 表示対象行オブジェクト取得
            DataRowView v = (DataRowView)this.m_viewMax[ e.RowIndex ];

            // 行オブジェクト取得
            DataRow r = v.Row;

            // 値を受取る
            r[ this.m_gridMax.Columns[ e.ColumnIndex ].DataPropertyName ] = e.Value;

            // 表示を再描画する
            this.m_gridMax.Invalidate();
        }

        /// <summary>
        /// セル値検証処理
        /// </summary>
        private void CellValidatingGridMax( object sender, DataGridViewCellValidatingEventArgs e )
        {
            // Mirrors the target-grid validation; the helper is recreated because SetCellMax calls
            // GetDisplayDataType on it.
            if ( this.m_gridMax.IsCurrentCellDirty )
            {
                if ( this.m_dataHelper != null )
                {
                    this.m_dataHelper.Dispose();
                    this.m_dataHelper = null;
                }
                this.m_dataHelper = new DataHelper();

                // 表示対象行オブジェクト取得
                DataRowView v = (DataRowView)this.m_viewMax[ e.RowIndex ];

                // 行オブジェクト取得
                DataRow r = v.Row;

                // 数値チェック
                bool valid = SetCellMax( e.ColumnIndex, r, e.FormattedValue, true );
                if ( !valid )
                {
                    // A failed check keeps the user in the max cell.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// セルペースト処理
        /// </summary>
        /// <returns></returns>
        private bool SetCellMax( int columnIndex, DataRow row, object formattedValue, bool withCheck )
        {
            // 編集可能セルでなければ終了
            if ( !IsEnabledCellMax( columnIndex, row ) )
            {
                // Only the data column of the single max row is writable; the read-only type
                // column is accepted as a no-op.
                return true;
            }

            // 数値チェック
            bool check;
            if ( withCheck )
            {
                check = CheckItemGridMax( formattedValue, columnIndex );
                if ( !check )
                {
                    // A value rejected by CheckItemGridMax writes nothing and leaves m_editing
                    // unchanged.
                    return false;
                }
            }

            bool result = true;

            // 内部型のペースト
            if ( ( this.m_columnMaxData.Index == columnIndex )
                && ( formattedValue is Data.Data ) )
            {
                Data.Data d = (Data.Data)formattedValue;
                row[ "UI_MAX_RECORD_DATA" ] = d;
                // The display type is recomputed from the stored value; ViewToData later derives
                // the constant's type from the same Data through DataHelper.GetConstDataType.
                row[ "UI_MAX_RECORD_DATA_TYPE" ] = this.m_dataHelper.GetDisplayDataType( d, 0 );
            }

            // 入力あり
            this.m_editing = true;

            return result;
        }

        /// <summary>
        /// 対象セルの編集可能性判定
        /// </summary>
        private bool IsEnabledCellMax( int columnIndex, DataRow row )
        {
            bool result = false;

            // 以下のセルは編集可能
            if ( this.m_columnMaxData.Index == columnIndex )
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// 項目チェック
        /// </summary>
        private bool CheckItemGridMax( object value, int columnIndex )
        {
            // m_columnMaxData also enables ShowConstMacro in the designer, so CheckData is given a
            // column configured differently from the target grid's.
            if ( this.m_columnMaxData.Index == columnIndex )
            {
                // データセル
                if ( !DataCommon.CheckData( this.m_columnMaxData, value ) )
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// キー操作
        /// </summary>
        private void KeyDownGridMax( object sender, KeyEventArgs e )
        {
            // Deleteキーが押された
            if ( e.KeyCode == Keys.Delete )
            {
                ClearMax();
            }
            // Ctrl + V が押された
            else if ( ( Keys.Control == ( Keys.Control & e.Modifiers ) ) && Keys.V == e.KeyCode )
            {
                // As in the target grid, any key combination that includes Control together with V
                // triggers a paste.
                PasteMax();
            }
        }

        #endregion

        #region コンテキストメニュー

        /// <summary>
        /// メニュー開始
        /// </summary>
        private void CellContextMenuStripNeededGridMax( object sender, DataGridViewCellContextMenuStripNeededEventArgs e )
        {
            if ( e.RowIndex >= 0 )
            {
                // 非編集なら
                if ( !this.m_gridMax.IsCurrentCellInEditMode )
                {
                    // Row 0 is the only row, so any right click on a cell that is not being edited
                    // shows the max menu.
                    e.ContextMenuStrip = this.m_menuMax;
                }
            }
        }

        /// <summary>
        /// メニュー開始
        /// </summary>
        private void OpeningMenuMax( object sender, CancelEventArgs e )
        {
            // nop
        }

        /// <summary>
        /// 編集メニュー
        /// </summary>
        private void ClickMenuEditMax( object sender, EventArgs e )
        {
            this.m_gridAssistMax.Edit();
        }

        /// <summary>
        /// コピーペーストメニュー
        /// </summary>
        private void ClickMenuCopyMax( object sender, EventArgs e )
        {
            this.m_gridAssistMax.Copy();
        }

        /// <summary>
        /// コピーペーストメニュー
        /// </summary>
        private void ClickMenuPasteMax( object sender, EventArgs e )
        {
            PasteMax();
        }

        /// <summary>
        /// ペースト処理
        /// </summary>
        private void PasteMax()
        {
            // 型変換ヘルパーの再生成
            if ( this.m_dataHelper != null )
            {
                this.m_dataHelper.Dispose();
                this.m_dataHelper = null;
            }
            // The helper is recreated before pasting so PasteCellMax parses with a fresh instance,
            // as PasteTarget does for the other grid.
            this.m_dataHelper = new DataHelper();

            this.m_gridAssistMax.Paste();

            // グリッドを再描画
            this.m_gridMax.Invalidate();
        }

        /// <summary>
        /// ペースト処理
        /// </summary>
        private void PasteCellMax( PasteCellEventArgs e )
        {
            // 編集可能セルでなければ終了
            if ( !IsEnabledCellMax( e.ColumnIndex, e.Row ) )
            {
                e.Result = true;
                return;
            }

            bool result = true;

            object data = e.Value;

            // 内部型ペースト
            if ( ( this.m_columnMaxData.Index == e.ColumnIndex ) )
            {
                Data.Data tmp;
                DataSet es;
                // A parse failure reports the parser's error set and stops before SetCellMax runs.
                bool parse = this.m_dataHelper.TryParse( e.Value, out tmp, out es );
                if ( parse == false )
                {
                    MessageHelper.ShowError( this, es );
                    result = false;
                }
                else
                {
                    data = tmp;
                }
            }

            if ( result )
            {
                // The parsed Data must still pass CheckItemGridMax; if it fails, the error note
                // shows the header text and the raw pasted value.
                result = SetCellMax( e.ColumnIndex, e.Row, data, true );
                if ( result == false )
                {
                    string note = MessageHelper.MakeErrorNote( new object[]
                    {
                        this.m_gridMax.Columns[e.ColumnIndex].HeaderText, e.Value
                    } );
                    // The same error code as for the target grid, built and disposed in the same
                    // way.
                    using ( DataSet error = MessageHelper.MakeErrorSet( 21764, 0, new object[]
                    {
                        0
                        ,string.Empty
                        ,note
                    } ) )
                    {
                        MessageHelper.ShowError( this, error );
                    }
                }
            }

            e.Result = result;
        }

        /// <summary>
        /// クリア選択メニュー
        /// </summary>
        private void ClickMenuClearMax( object sender, EventArgs e )
        {
            ClearMax();
        }

        /// <summary>
        /// クリア処理１
        /// </summary>
        private void ClearMax()
        {
            this.m_gridAssistMax.Clear( false );

            // グリッドを再描画
            this.m_gridMax.Invalidate();
        }

        /// <summary>
        /// クリア処理２
        /// </summary>
        private void ClearCellMax( ClearCellEventArgs e )
        {
            bool result = true;

            if ( this.m_columnMaxData.Index == e.ColumnIndex )
            {
                // Resets the max value to Data.Data.Empty; a constant stored in the row is lost,
                // and after ViewToData MAX_REC_CNST receives the empty value's Value.
                result = SetCellMax( e.ColumnIndex, e.Row, Data.Data.Empty, false );
            }

            e.Result = result;
        }

        /// <summary>
        /// 行削除メニュー
        /// </summary>
        private void ClickMenuDeleteMax( object sender, EventArgs e )
        {
            DeleteRowMax();
        }

        /// <summary>
        /// 行削除処理
        /// </summary>
        private void DeleteRowMax()
        {
            if ( this.m_gridAssistMax.IsDeleteMessage() )
            {
                string msg = Properties.Messages.Common_ConfirmDeleteRow;
                // OK must be chosen explicitly, because the default button is Cancel.
                DialogResult result = MessageHelper.ShowConfirm( this, msg, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2 );
                if ( DialogResult.OK == result )
                {
                    // The single max row stays in place; ClearRowMax only empties it.
                    this.m_gridAssistMax.Clear( true );

                    // グリッドを再描画
                    this.m_gridMax.Invalidate();
                }
            }
        }

        /// <summary>
        /// 行削除処理
        /// </summary>
        private bool ClearRowMax( DataRow row )
        {
            bool result = true;

            // The same unchecked write as ClearCellMax, applied to the data column whatever column
            // was selected.
            result = SetCellMax( this.m_columnMaxData.Index, row, Data.Data.Empty, false );

            return result;
        }

        #endregion

        #endregion

        #endregion

        #region Check

        /// <summary>
        /// ページを離れることが可能か判定する
        /// </summary>
        /// <param name="pageData"></param>
        /// <returns></returns>
        public override bool CanLeavePage( PageData pageData )
        {
            // ViewToData runs before any check, whatever the page result, so the business layer
            // always validates, and stores, the current UI values.
            bool result = true;

            // テーブルビュー→データテーブル
            ViewToData();

            // チェック
            switch ( PageResult )
            {
                // Only an OK result triggers validation; any other result leaves the page without
                // checks.
                case PageResult.OK: // 設定は保存する
                        result = CanLeavePageOK();
                    break;
                default:
                    // 条件なしで問題なし
                    break;
            }

            return result;
        }

        /// <summary>
        /// ページを離れることが可能か判定する
        /// </summary>
        /// <returns></returns>
        private bool CanLeavePageOK()
        {
            bool result = true;

            // BL呼出
            DataSet es;

            // The target-number check runs first; if it fails, the max-record check is skipped and
            // es holds the target check's error set.
            if ( !DBCommunicationActionFormIF.CheckTargetNum( this.JobID, (UInt16)this.RoutineType, this.ActionID, out es ) )
            {
                MessageHelper.ShowError( this, es, Properties.Messages.DefaultToolErrorMsg_0063 );
                result = false;
            }
            else if ( !DBCommunicationActionFormIF.CheckMaxRecord( this.JobID, (UInt16)this.RoutineType, this.ActionID, out es ) )
            {
                MessageHelper.ShowError( this, es, Properties.Messages.DefaultToolErrorMsg_0062 );
                result = false;
            }

            // es carries the failing field name, which SetFocus uses to move to the offending
            // checkbox or grid cell.
            if ( !result )
            {
                // エラー項目へ遷移する
                SetFocus( es );
            }

            return result;
        }

        /// <summary>
        /// データからエラー情報を生成する
        /// </summary>
        /// <returns></returns>
        public override List<FormKeys> GetErrorFromData()
        {
            // Two keys are built; the second formats 256 with X, so for JobID 5 it reads "100_5".
            return new List<FormKeys>()
            {
                new FormKeys( string.Format( "{0,0:X}_{1}_{2}_{3}", GetActionErrorNote(RoutineType), this.JobID, RoutineType, this.ActionID ) )
                ,new FormKeys( string.Format( "{0,0:X}_{1}", 256, this.JobID ) )
            };
        }

        /// <summary>
        /// ページ終了
        /// </summary>
        /// <param name="pageData"></param>
        public override void LeavePage( PageData pageData )
        {
            // nop
        }

        /// <summary>
        /// 編集中か？
        /// </summary>
        /// <returns></returns>
        public override bool IsEditing()
        {
            // Set by every user edit and by the paste and clear paths, and reset to false only at
            // the end of EnterPage.
            return this.m_editing;
        }

        /// <summary>
        /// エラーからフォーカスへ遷移する
        /// </summary>
        public override void SetFocus( DataSet es = null )
        {
            decimal rownum;
            string field;
            // GetFocusItem supplies a row number and field name; if it returns false, focus is
            // left unchanged.
            if ( !GetFocusItem( es, out rownum, out field ) )
            {
                return;
            }

            // 項目判定
            if ( "SLCT_NM_CLS_CD" == ((string)es.Tables[ "ERROR_INFO_USE_MSG" ].Rows[0][ "ERROR_NOTE2" ]) )
            {
                // Both grid rows use the same DataPropertyName, so an error on the select fields
                // is moved one row down; for example, a rownum of 1 becomes 2, which is grid row
                // index 1.
                rownum++;
            }

            bool found = false;
            // Checkbox entries are matched by their database field name; grid entries have an
            // empty name and are searched by column DataPropertyName instead.
            foreach ( ControlField control in this.m_control )
            {
                if ( control.FieldName.Equals( field ) )
                {
                    // コントロール
                    control.Control.Focus();
                    this.m_controlForcus = control.Control;
                    found = true;
                }

                if ( control.FieldName.Equals( "" ) )
                {
                    // バインド
                    DataGridView grid = (DataGridView)control.Control;
                    foreach ( DataGridViewColumn column in grid.Columns )
                    {
                        if ( column.DataPropertyName.Equals( field ) )
                        {
                            // CurrentCell is cleared first so that assigning the target cell
                            // always moves the current cell, even if it was already there.
                            grid.CurrentCell = null;
                            // rownum is 1-based: a value of 1 selects grid row index 0.
                            grid.CurrentCell = grid[ column.Index, (int)rownum - 1 ];
                            grid.Focus();
                            this.m_controlForcus = grid;
                            found = true;
                            break;
                        }
                    }
                }

                // The search stops at the first match, so when a field name could match more than
                // one entry, the earlier entry in m_control takes focus.
                if ( found )
                {
                    break;
                }
            }

            // Fields that belong to no control here are handed to the base class's SetFocus.
            if ( !found )
            {
                // トップに戻る
                base.SetFocus( es );
            }
        }

        #endregion

        #region Member

        /// <summary>
        /// These flags are raised only while the Set methods change a checkbox, so CheckedChanged
        /// can tell programmatic changes from user clicks.
        /// </summary>
        private bool m_ignoreChangedTarget;
        private bool m_ignoreChangedMax;
        private bool m_ignoreChangedClear;
        private bool m_ignoreChangedSubstitution;
        /// <summary>
        /// Loaded by LoadDataSet and written back by ViewToData; it holds only the
        /// OPTION_CONDITIONS table, and that table must have exactly one row for any values to be
        /// exchanged.
        /// </summary>
        private DataSet m_dataSet;
        /// <summary>
        /// A fixed two-row table for the target grid: row 0 is the target number and row 1 is the
        /// select item.
        /// </summary>
        private DataTable m_tableTarget;
        private DataView m_viewTarget;
        private CustomDataGridViewAssist m_gridAssistTarget;
        /// <summary>
        /// A fixed one-row table for the max grid, the only row that can hold a constant value.
        /// </summary>
        private DataTable m_tableMax;
        private DataView m_viewMax;
        private CustomDataGridViewAssist m_gridAssistMax;

        /// <summary>
        /// 入力中
        /// </summary>
        private bool m_editing;

        /// <summary>
        /// 型変換ヘルパー
        /// </summary>
        private DataHelper m_dataHelper;

        #endregion
    }
}
