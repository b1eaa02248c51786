/*
 * Runs the settings page for one access table, which is either a DB table with a field grid or a
 * procedure with a parameter grid; the radio buttons pick the type and `GetAccessTableType` reads
 * it back. `Initialize` builds two backing DataTables and binds them to the grids through
 * DataViews and `CustomDataGridViewAssist`. `EnterPage` clears and recreates a fixed set of slot
 * rows (1024 for DB fields, 256 for procedure fields), then `DataToView` fetches `m_dataSet`
 * through `TableFormIF` and copies it into the controls and slots. `CanLeavePage` copies the
 * controls back into the same `m_dataSet` and hands it to `TableFormIF`. The OK path then checks
 * the values and lock status and commits. The `m_ignore*` flags are raised around programmatic
 * changes to the server combo and table-type radios.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessTable
{
    /// <summary>
    /// アクセステーブル設定画面コントロールクラス
    /// </summary>
    public partial class AccessTableSettingControl : PageControl // 通常画面基底クラス
    {
        //-------------------
        // クラスメンバ変数
        //-------------------
        private String m_isPasteErrorString = "";    // グリッド貼付けエラー文字列

        //-------------------
        // パブリック メソッド
        //-------------------
        /// <summary>
        /// デフォルト コンストラクタ
        /// </summary>
        public AccessTableSettingControl()
        {
            // The designer must create the controls first, because `Initialize` sets properties on
            // buttons, grid columns and text boxes that exist only after `InitializeComponent` has
            // run.
            InitializeComponent();

            Initialize();
        }

        //---------------------
        // プライベート メソッド
        //---------------------
        /// <summary>
        /// 初期化を行います
        /// </summary>
        private void Initialize()
        {
            AcceptButton = m_buttonOK;
            CancelButton = m_buttonCancel;

            // An ID of 0 marks a new access table: `EnterPage` then asks for a preferred name and
            // replaces the ID with the one found in the dataset returned by `Init`.
            ID = 0;
            Order = 0;
            FormKeyList = new List<FormKeys>();
            m_needConnectionDBTable   = true;
            m_needConnectionDBField   = true;
            m_needConnectionProcedure = true;
            m_cacheProcedureName      = string.Empty;

            // These flags are raised only while `SetAccessServer` and `SetAccessTableType` change
            // controls from code, so a change handler that checks them can skip those changes;
            // they start false so user changes are handled.
            m_ignoreSelectionChanged        = false;
            m_ignoreAccessServerChanged     = false;
            m_ignoreAccessTableTypeChanged  = false;

            //  初期化処理
            //  DBテーブルフィールド
            InitializeGridDB();

            //  プロシージャ
            InitializeGridSP();

            // Stays false until `EnterPage` has recreated the slot rows and displayed the data.
            m_loaded = false;

            // While false, `ViewToDataAccessTable` writes the server combo's selected value to
            // `SRV_ID`; when true it writes `m_serverIDForCheck` instead.
            m_useServerIDForCheck = false;
            m_serverIDForCheck    = 0;

            String viewKeyAccessTableName = "ACCESS_TABLE_NAME";
            String viewKeyComment         = "ACCESSTABLE_COMMENT";
            String viewKeyDBTableName     = "DB_TBL_NM";
            String viewKeyProcedureName   = "DB_TBL_NM";

            // The procedure name box uses the same length key as the DB table name box, because
            // both values are stored in the single `DB_TBL_NM` column of `ACS_TBL`.
            m_textAccessTableName.MaxLength = ItemHelper.GetMaxLength(viewKeyAccessTableName);
            m_textComment.MaxLength         = ItemHelper.GetMaxLength(viewKeyComment);
            m_textDBTableName.MaxLength     = ItemHelper.GetMaxLength(viewKeyDBTableName);
            m_textProcedureName.MaxLength   = ItemHelper.GetMaxLength(viewKeyProcedureName);

            // Starts empty; `SetAccessTableType` replaces it with the column-to-control pairs for
            // whichever table type is selected.
            m_control = new List<ControlField>();
        }

        /// <summary>
        /// 最大テーブルフィールド数 グリッドを初期化します
        /// </summary>
        private void InitializeGridDB()
        {
            //  コンボボックスの値をセットします
            AccessTableCommon.SetComboDBDataType(m_columnDBDataType);
            // The combo columns get their item lists before the grid is bound, so each bound code
            // value already has a matching item when rows are shown.
            AccessTableCommon.SetComboDBPrecision(m_columnDBPrecision);
            AccessTableCommon.SetComboDBUseDefaultValue(m_columnDBUseDefaultValue);

            String viewKeyDBAccessFieldName = "ACCESS_FIELD_NAME";
            String viewKeyDBFieldName       = "DB_FLD_NM";

            // Typing in these grid cells is limited to the same maximum lengths that `ItemHelper`
            // gives for the item keys.
            m_columnDBAccessFieldName.MaxInputLength = ItemHelper.GetMaxLength(viewKeyDBAccessFieldName);
            m_columnDBFieldName.MaxInputLength       = ItemHelper.GetMaxLength(viewKeyDBFieldName);

            //  紐付けるカラム名をセットします
            m_columnDBOrder.DataPropertyName           = "ODR";
            // Each column is bound by name to the DataTable column created below; a name that does
            // not match leaves that grid column unbound.
            m_columnDBValid.DataPropertyName           = "VALID";
            m_columnDBAccessFieldName.DataPropertyName = "FLD_NM";
            m_columnDBFieldName.DataPropertyName       = "DB_FLD_NM";
            m_columnDBDataType.DataPropertyName        = "DB_DT_TYP_CD";
            m_columnDBPrecision.DataPropertyName       = "ACRCY_KP_FG";
            m_columnDBUseDefaultValue.DataPropertyName = "DFLT_VL_FG";
            m_columnDBDefaultValue.DataPropertyName    = "DFLT_CNST";

            //  データテーブルを作成し、紐付きます
            m_tableDBField = new DataTable();
            // The column order here is relied on by `EraseDataDBField` and
            // `DataToViewAccessField`, which assign whole `ItemArray`s in this order (ODR, ROW,
            // VALID, FLD_NM, DB_FLD_NM, DB_DT_TYP_CD, ACRCY_KP_FG, DFLT_VL_FG, DFLT_CNST, FLD_ID);
            // adding or moving a column means changing those arrays too.
            m_tableDBField.Columns.Add("ODR", typeof(UInt16));
            // Holds the source row of the dataset's `FLD` table, or DBNull for an empty slot;
            // `GetFieldIdList` uses this to tell occupied slots from empty ones.
            m_tableDBField.Columns.Add("ROW", typeof(DataRow));
            m_tableDBField.Columns.Add("VALID", typeof(UInt16));
            m_tableDBField.Columns.Add("FLD_NM", typeof(String));
            m_tableDBField.Columns.Add("DB_FLD_NM", typeof(String));
            m_tableDBField.Columns.Add("DB_DT_TYP_CD", typeof(UInt16));
            m_tableDBField.Columns.Add("ACRCY_KP_FG", typeof(UInt16));
            m_tableDBField.Columns.Add("DFLT_VL_FG", typeof(UInt16));
            // Holds a `Data.Data` object built by `DataHelper.MakeData`, not the raw default-value
            // string from the dataset.
            m_tableDBField.Columns.Add("DFLT_CNST", typeof(Data.Data));
            m_tableDBField.Columns.Add("FLD_ID", typeof(UInt16));
            // The grid is driven through a DataView so the assist can sort by the order column; a
            // view index can differ from the table index after a sort.
            m_viewDBField = new DataView(m_tableDBField);
            // The assist performs row moves, paste and clear by calling the handlers set below;
            // clear completion reuses the paste completion handler, so both operations end with
            // the same follow-up step.
            m_gridAssistDBField = new CustomDataGridViewAssist(m_gridDBField, m_viewDBField);
            m_gridAssistDBField.ColumnOrder = m_columnDBOrder;
            m_gridAssistDBField.SwapRow = new CustomDataGridViewAssist.SwapRowHandler(SwapRowDBField);
            m_gridAssistDBField.PasteCell = new CustomDataGridViewAssist.PasteCellHandler(PasteCellDBField);
            m_gridAssistDBField.PasteComplete = new CustomDataGridViewAssist.PasteCompleteHandler(PasteCompleteDBField);
            m_gridAssistDBField.ClearCell = new CustomDataGridViewAssist.ClearCellHandler(ClearCellDBField);
            m_gridAssistDBField.ClearComplete = new CustomDataGridViewAssist.ClearCompleteHandler(PasteCompleteDBField);

            m_gridDBField.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            m_gridDBField.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// 最大プロシージャフィールド数 グリッドを初期化します
        /// </summary>
        private void InitializeGridSP()
        {
            //  コンボボックスの値をセットします
            AccessTableCommon.SetComboSPDataType(m_columnSPDataType);
            AccessTableCommon.SetComboAssignDirection(m_columnSPInOut);

            // The parameter name column takes its maximum length from the `DB_FLD_NM` item key.
            String viewKeyAccessParameterName = "DB_FLD_NM";

            m_columnSPAccessParameterName.MaxInputLength = ItemHelper.GetMaxLength(viewKeyAccessParameterName);

            //  紐付けるカラム名をセットします
            m_columnSPOrder.DataPropertyName             = "ODR";
            m_columnSPValid.DataPropertyName             = "VALID";
            m_columnSPAccessParameterName.DataPropertyName = "FLD_NM";
            // `UI_ARGUMENT_NUMBER` is not loaded from the dataset; `SetArgumentNumber` fills it as
            // a running count over the valid rows.
            m_columnSPArgumentNumber.DataPropertyName    = "UI_ARGUMENT_NUMBER";
            m_columnSPDataType.DataPropertyName          = "DB_DT_TYP_CD";
            m_columnSPInOut.DataPropertyName             = "FLD_DIRC_CD";

            //  データテーブルを作成し、紐付きます
            m_tableSPField = new DataTable();
            // As with the DB field table, this column order must match the `ItemArray`s built in
            // `EraseDataSPField` and `DataToViewAccessField` (ODR, ROW, VALID, FLD_NM,
            // UI_ARGUMENT_NUMBER, DB_DT_TYP_CD, FLD_DIRC_CD, FLD_ID).
            m_tableSPField.Columns.Add("ODR", typeof(UInt16));
            m_tableSPField.Columns.Add("ROW", typeof(DataRow));
            m_tableSPField.Columns.Add("VALID", typeof(UInt16));
            m_tableSPField.Columns.Add("FLD_NM", typeof(String));
            m_tableSPField.Columns.Add("UI_ARGUMENT_NUMBER", typeof(UInt16));
            m_tableSPField.Columns.Add("DB_DT_TYP_CD", typeof(UInt16));
            m_tableSPField.Columns.Add("FLD_DIRC_CD", typeof(UInt16));
            m_tableSPField.Columns.Add("FLD_ID", typeof(UInt16));
            m_viewSPField = new DataView(m_tableSPField);
            m_gridAssistSPField = new CustomDataGridViewAssist(m_gridSPField, m_viewSPField);
            m_gridAssistSPField.ColumnOrder = m_columnSPOrder;
            m_gridAssistSPField.SwapRow = new CustomDataGridViewAssist.SwapRowHandler(SwapRowSPField);
            m_gridAssistSPField.PasteCell = new CustomDataGridViewAssist.PasteCellHandler(PasteCellSPField);
            m_gridAssistSPField.PasteComplete = new CustomDataGridViewAssist.PasteCompleteHandler(PasteCompleteSPField);
            m_gridAssistSPField.ClearCell = new CustomDataGridViewAssist.ClearCellHandler(ClearCellSPField);
            m_gridAssistSPField.ClearComplete = new CustomDataGridViewAssist.ClearCompleteHandler(PasteCompleteSPField);

            m_gridSPField.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            m_gridSPField.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// 画面リソースを読み込みます
        /// </summary>
        public override void LoadResource()
        {
            ResourceManager rm = Properties.Resources.ResourceManager;
            // Localized texts are applied to the control itself and then separately to each grid's
            // context menu.
            ResourceHelper.LoadResource(rm, this);
            ResourceHelper.LoadResource(rm, this, m_menuDBField);
            ResourceHelper.LoadResource(rm, this, m_menuSPField);
            m_gridDBField.TopLeftHeaderCell.Value = Properties.Resources.AccessTableSettingControl_m_gridDBField_TopLeft;
            m_gridSPField.TopLeftHeaderCell.Value = Properties.Resources.AccessTableSettingControl_m_gridSPField_TopLeft;
            UpdateStatus();

        }

        /// <summary>
        /// 画面に移動する時に呼び出されます
        /// </summary>
        /// <param name="pageData">各画面で共通して使用されるデータ</param>
        public override void EnterPage(PageData pageData)
        {            
            //  再設定のために当該テーブル以外のデータを消去します
            m_tableDBField.Rows.Clear();
            // Clearing the rows and resetting the sort to ascending order means that, after the
            // slots are recreated, view index i again shows the slot with order i + 1, whatever
            // sort the user chose before.
            m_gridAssistDBField.Sort(m_columnDBOrder, ListSortDirection.Ascending);
            m_tableSPField.Rows.Clear();
            m_gridAssistSPField.Sort(m_columnSPOrder, ListSortDirection.Ascending);
            // Defaults are for an existing table; only a new table opened from the add window
            // takes its type from `AccessTableType`, otherwise type 1 is passed.
            String preferredName = String.Empty;
            UInt16 ord = 0;
            UInt16 tableType = 1;
            if (ID == 0)
            {
                //  新規データ作成時
                AccessTableEditor editor = new AccessTableEditor(this);
                preferredName = editor.GetPreferredAccessTableName();
                ord = Order;
                if (EditAddWindow)
                {
                    tableType = AccessTableType;
                }
            }

            // テーブル情報を読み出す
            DataSet dataSet;
            // For an existing table the ID selects the record. For ID 0 the returned `ACS_TBL`
            // rows carry the ID assigned to the new table, which is read back below. If there are
            // several rows the last one wins, and if there are none the ID stays 0.
            TableFormIF.Init(ID, out dataSet, preferredName, ord, tableType);
            if (ID == 0)
            {
                using (System.Data.DataTable dataTableAcsTableInfo = dataSet.Tables["ACS_TBL"])
                {
                    foreach (System.Data.DataRow row in dataTableAcsTableInfo.Rows)
                    {
                        this.ID = (UInt16)row["TBL_ID"];
                    }
                }
            }

            //  フィールド情報を消去し、データを再作成します
            CreateDataDBField();
            CreateDataSPField();

            //  データを表示します
            DataToView();

            m_loaded = true;

            //  表示状態を再設定します
            //  DBテーブルフィールド 
            SetRowHeaderDBField();
            // Row headers, row states and button availability are recomputed only after the slots
            // are filled, because they depend on which slots are now occupied.
            SetRowDBField();
            m_buttonBrowseDBField.Enabled = CanBrowseDBField();
            m_buttonDeleteDBField.Enabled = CanDeleteRowDBField();
            m_buttonUpDBField.Enabled = m_gridAssistDBField.CanUpRow();
            m_buttonDownDBField.Enabled = m_gridAssistDBField.CanDownRow();
            m_gridDBField.Invalidate();

            //  プロシージャ
            SetRowHeaderSPField();
            m_buttonDeleteSPField.Enabled = CanDeleteRowSPField();
            m_buttonUpSPField.Enabled = m_gridAssistSPField.CanUpRow();
            m_buttonDownSPField.Enabled = m_gridAssistSPField.CanDownRow();
            m_gridSPField.Invalidate();

            // The cast needs `SelectedValue` to be a `UInt16`, which holds once `SetAccessServer`
            // has selected the stored server; `SetConnectionPathView` then enables or disables the
            // route group for that server.
            UInt16 serverID = (UInt16)m_comboAccessServer.SelectedValue;
            SetConnectionPathView(serverID);

            UpdateStatus();

            // Cleared last so that loading the values does not count as an edit.
            m_editing = false;
        }

        /// <summary>
        /// ステータスグループリストを作成します
        /// </summary>
        /// <returns>ステータスグループリストを返します</returns>
        private List<StatusGroupInfo> CreateStatusGroupList()
        {
            //  グループ1(編集済み)を表示します
            List<UInt16> editingOut             = new List<UInt16>();
            editingOut.Add(0);
            editingOut.Add(1);
            StatusGroupInfo sg1 = new StatusGroupInfo(0x1, editingOut);

            List<StatusGroupInfo> sgl = new List<StatusGroupInfo>();     //  ステータス＆グループリスト
            sgl.Add(sg1);

            return sgl;
        }

        
        /// <summary>
        /// DBテーブルフィールド情報を消去し、データを再作成します
        /// </summary>
        private void CreateDataDBField()
        {
            //  指定された最大テーブルフィールド数
            for (int i = 0; i < 1024; i++)
            {
                // Orders are 1-based: i = 0 gives ODR 1 and the last slot gets ODR 1024. Only ODR,
                // ROW (DBNull, meaning empty) and VALID (0) are supplied, so the other columns
                // keep their defaults until `EraseDataDBField` runs.
                UInt16 order = (UInt16)(i + 1);
                m_tableDBField.Rows.Add(order, DBNull.Value, (UInt16)0);  // ODR/ROW/VALID
            }

            //  表示の行数を最大にします
            m_gridDBField.RowCount = m_tableDBField.Rows.Count;
        }

        /// <summary>
        /// プロシージャフィールド情報を消去し、データを再作成します
        /// </summary>
        private void CreateDataSPField()
        {
            //  指定された最大プロシージャフィールド数
            for (int i = 0; i < 256; i++)
            {
                UInt16 order = (UInt16)(i + 1);
                m_tableSPField.Rows.Add(order, DBNull.Value, (UInt16)0);  // ODR/ROW/VALID
            }

            //  表示の行数を最大にします
            m_gridSPField.RowCount = m_tableSPField.Rows.Count;            
        }

        /// <summary>
        /// DBテーブルフィールド情報を消去します
        /// </summary>
        private void EraseDataDBField()
        {
            //  指定された最大テーブルフィールド数
            for (int i = 0; i < 1024; i++)
            {
                UInt16 order = (UInt16)(i + 1);
                // Each existing row is overwritten in place rather than removed and added again,
                // so the row count and order stay fixed. This requires all 1024 rows to exist
                // already.
                DataRow row = m_tableDBField.Rows[i];
                // ODR/ROW/VALID/FLD_NM/DB_FLD_NM/DB_DT_TYP_CD/ACRCY_KP_FG/DFLT_VL_FG/DFLT_CNST/FLD_ID
                row.ItemArray = new Object[]
                    { 
                        order, DBNull.Value, (UInt16)0, string.Empty, string.Empty,
                        (UInt16)0,
                        (UInt16)65535,
                        (UInt16)65535,
                        Data.Data.Empty,
                        (UInt16)0,
                    };
            }
        }

        /// <summary>
        /// プロシージャフィールド情報を消去します
        /// </summary>
        private void EraseDataSPField()
        {
            //  指定された最大プロシージャフィールド数
            for (int i = 0; i < 256; i++)
            {
                UInt16 order = (UInt16)(i + 1);
                // Same in-place reset as the DB field slots, over the 256 procedure slots, with
                // ROW set back to DBNull so the slot counts as empty.
                DataRow row = m_tableSPField.Rows[i];
                // ODR/ROW/VALID/FLD_NM/UI_ARGUMENT_NUMBER/DB_DT_TYP_CD/FLD_DIRC_CD/FLD_ID
                row.ItemArray = new Object[]
                    { 
                        order, DBNull.Value, (UInt16)0, string.Empty, 0,
                        (UInt16)0,
                        (UInt16)0,
                        (UInt16)0,
                    };
            }
        }

        /// <summary>
        /// データをコントロールに設定します
        /// </summary>
        private void DataToView()
        {
            // DBからデータを取得し、コントロールに設定する
            TableFormIF.GetData(this.ID, out m_dataSet);
                        
            // Order matters: the server combo is filled first so `SetAccessServer` can select a
            // listed item. The table record is shown next, because it sets the type radios that
            // `DataToViewAccessField` reads to decide which grid to fill.
            DataToViewAccessServer();   //  アクセスサーバリスト
            DataToViewAccessTable();    //  アクセステーブル
            DataToViewAccessField();    //  アクセステーブルフィールド
        }

        /// <summary>
        /// アクセスサーバをコントロールに設定します
        /// </summary>
        private void DataToViewAccessServer()
        {
            System.Data.DataTable dataTableServerNameList = m_dataSet.Tables["SERVER_NAME_LIST"];
            // The combo items come from the `SERVER_NAME_LIST` table of the freshly fetched
            // dataset, and localized resources for the combo are applied again afterwards.
            AccessTableCommon.SetSettingComboAccessServer(m_comboAccessServer, dataTableServerNameList);

            ResourceManager rm = Properties.Resources.ResourceManager;
            ResourceHelper.LoadResource(rm, this, m_comboAccessServer);
        }

        /// <summary>
        /// アクセステーブルをコントロールに設定します
        /// </summary>
        private void DataToViewAccessTable()
        {
            System.Data.DataTable dataTableAcsTableInfo = m_dataSet.Tables["ACS_TBL"];
            // One `ACS_TBL` row is expected; with several rows, each later row overwrites the
            // controls set by the one before.
            foreach (System.Data.DataRow row in dataTableAcsTableInfo.Rows)
            {
                //  アクセステーブル名
                m_textAccessTableName.Text = (String)row["TBL_NM"];

                //  コメント
                m_textComment.Text = (String)row["CMMNT"];

                //  アクセスサーバ
                UInt16 serverID = (UInt16)row["SRV_ID"];
                SetAccessServer(serverID);

                //  アクセステーブル タイプ
                UInt16 tableType;
                // In the add window the type chosen by the caller overrides the stored
                // `TBL_TYP_CD`.
                if (EditAddWindow)
                {
                    tableType = AccessTableType;
                }
                else
                {
                    tableType = (UInt16)row["TBL_TYP_CD"];
                }
                SetAccessTableType(tableType);

                //  DBテーブル名/プロシージャ
                if (2 == tableType)
                {
                    // Type 2 (procedure) puts `DB_TBL_NM` into the procedure name box; any other
                    // type puts it into the DB table name box, so only one of the two boxes is
                    // filled from the record.
                    m_textProcedureName.Text = (String)row["DB_TBL_NM"];
                }
                else
                {
                    m_textDBTableName.Text = (String)row["DB_TBL_NM"];
                }
            }
        }

        /// <summary>
        /// アクセステーブルフィールドをコントロールに設定します
        /// </summary>
        private void DataToViewAccessField()
        {
            //  DataHelperを初期化し直します
            if (m_dataHelper != null)
            {
                // A new `DataHelper` is made on each load, and the default-value objects for the
                // grid are built with this instance.
                m_dataHelper.Dispose();
                m_dataHelper = null;
            }
            m_dataHelper = new DataHelper();

            //  フィールド情報を消去します
            EraseDataDBField();
            EraseDataSPField();

            //  フィールド情報を再度入れます
            UInt16 accessTableType = GetAccessTableType();
            // The type comes from the radio buttons that `DataToViewAccessTable` has just set, not
            // from the dataset row.
            if (2 == accessTableType)
            {
                //  プロシージャテーブルの場合、フィールド情報をプロシージャに入れます
                System.Data.DataTable dataTableField = m_dataSet.Tables["FLD"];
                foreach (System.Data.DataRow rowField in dataTableField.Rows)
                {
                    //  有効である場合
                    UInt16 deleteFlag = (UInt16)rowField["DLT_FG"];
                    // Rows with a nonzero `DLT_FG` are skipped, so a deleted field leaves its slot
                    // empty.
                    if (0 == deleteFlag)
                    {
                        // ODR is the 1-based slot position, so ODR 3 goes into row index 2. ODR
                        // must lie in 1–256 here (1–1024 for DB fields) to land on an existing
                        // slot.
                        int idx = (UInt16)rowField["ODR"] - 1;
                        DataRow row = m_tableSPField.Rows[idx];
                        // ODR/ROW/VALID/FLD_NM/UI_ARGUMENT_NUMBER/DB_DT_TYP_CD/FLD_DIRC_CD/FLD_ID
                        row.ItemArray = new Object[]
                        {
                            rowField["ODR"],
                            rowField, 
                            (UInt16)1,
                            rowField["FLD_NM"],
                            (UInt16)0,
                            rowField["DB_DT_TYP_CD"],
                            rowField["FLD_DIRC_CD"],
                            rowField["FLD_ID"],
                        };
                    }
                }

                //  引数番号を行に設定します
                SetArgumentNumber();
            }
            else
            {
                //  DBテーブルの場合、フィールド情報をDBフィールドに入れます
                System.Data.DataTable dataTableField = m_dataSet.Tables["FLD"];
                foreach (System.Data.DataRow rowField in dataTableField.Rows)
                {
                    //  有効である場合
                    UInt16 deleteFlag = (UInt16)rowField["DLT_FG"];
                    if (0 == deleteFlag)
                    {
                        int idx = (UInt16)rowField["ODR"] - 1;
                        DataRow row = m_tableDBField.Rows[idx];

                        //  データを作成します
                        UInt16 defaultValueClass;
                        defaultValueClass = (UInt16)rowField["DFLT_CLS_CD"];
                        String  defaultValue = (string)rowField["DFLT_CNST"];
                        UInt16 defaultValueDataType = (UInt16)rowField["DFLT_DT_TYP_CD"];
                        // The default value is turned into a `Data.Data` from its class code, data
                        // type code and constant string; this object, not the string, is stored in
                        // the DFLT_CNST cell.
                        Data.Data data = m_dataHelper.MakeData(defaultValueClass, 0, 0, defaultValueDataType, defaultValue);

                        // ODR/ROW/VALID/FLD_NM/DB_FLD_NM/DB_DT_TYP_CD/ACRCY_KP_FG/DFLT_VL_FG/DFLT_CNST/FLD_ID
                        row.ItemArray = new Object[]
                        { 
                            rowField["ODR"],
                            rowField,
                            (UInt16)1,
                            rowField["FLD_NM"],
                            rowField["DB_FLD_NM"],
                            rowField["DB_DT_TYP_CD"],
                            rowField["ACRCY_KP_FG"],
                            rowField["DFLT_VL_FG"],
                            data,
                            rowField["FLD_ID"],
                        };
                    }
                }
            }
        }

        /// <summary>
        /// コントロールの値を保持データに保存します
        /// </summary>
        private void ViewToData()
        {
            // The controls are copied into `m_dataSet` first, and then the whole dataset is passed
            // to `SetData` under the current ID.
            ViewToDataAccessTable();    //  アクセステーブル
            ViewToDataAccessField();    //  アクセステーブルフィールド

            //  保持データをDBに保存します
            TableFormIF.SetData(this.ID, m_dataSet);
        }

        /// <summary>
        /// アクセステーブルの情報を保持データに保存します
        /// </summary>
        private void ViewToDataAccessTable()
        {
            // アクセステーブルからデータを取得する
            System.Data.DataTable dataTableAcsTableinfo = m_dataSet.Tables["ACS_TBL"];
            foreach (DataRow row in dataTableAcsTableinfo.Rows)
            {
                // ACS_TBLに保存する
                row["TBL_NM"] = m_textAccessTableName.Text;
                row["CMMNT"] = m_textComment.Text;
                // The override server ID, when enabled, takes the place of the combo selection.
                if (m_useServerIDForCheck)
                {
                    row["SRV_ID"] = m_serverIDForCheck;
                }
                else
                {
                    row["SRV_ID"] = (UInt16)m_comboAccessServer.SelectedValue;
                }
                // The stored type and the `DB_TBL_NM` source both follow the radio buttons. Type 2
                // takes the procedure name box and type 1 takes the DB table name box, which
                // mirrors how `DataToViewAccessTable` filled them.
                UInt16 tableType = GetAccessTableType();
                row["TBL_TYP_CD"] = tableType;

                if (2 == tableType)
                {
                    row["DB_TBL_NM"] = m_textProcedureName.Text;
                }
                else
                {
                    row["DB_TBL_NM"] = m_textDBTableName.Text;
                }
            }
        }

        /// <summary>
        /// アクセステーブルフィールドの情報を保持データに保存します
        /// </summary>
        private void ViewToDataAccessField()
        {
        }

        /// <summary>
        /// 行に引数番号を設定します
        /// </summary>
        private void SetArgumentNumber()
        {
            //  有効な引数に対して入ります
            UInt16 argNum = 1;
            // Rows are walked in table order, not in the sorted view order, and only valid rows
            // get numbers. For example, valid slots at indexes 0, 2 and 5 get argument numbers 1,
            // 2 and 3, and the other rows keep their old value.
            foreach (DataRow row in m_tableSPField.Rows)
            {
                UInt16 valid = (UInt16)row["VALID"];
                if (1 == valid)
                {
                    row["UI_ARGUMENT_NUMBER"] = argNum;
                    argNum++;
                }
            }
        }

        /// <summary>
        /// アクセスサーバをセットします
        /// </summary>
        /// <param name="accessServerID">アクセスサーバID</param>
        private void SetAccessServer(UInt16 accessServerID)
        {
            // The ignore flag wraps the selection change so that a change handler checking it can
            // tell this is a programmatic change, not a user choice.
            m_ignoreAccessServerChanged = true;
            m_comboAccessServer.SelectedValue = accessServerID;
            m_ignoreAccessServerChanged = false;
        }

        /// <summary>
        /// アクセステーブルタイプをセットします
        /// </summary>
        /// <param name="tableType">アクセステーブルタイプ</param>
        private void SetAccessTableType(UInt16 tableType)
        {
            // 表示しているパネルを切替えます
            m_ignoreAccessTableTypeChanged = true;
            if (2 == tableType)
            {
                m_radioAccessTableTypeProcedure.Checked = true;
                m_panelProcedure.Visible = true;
                m_panelTable.Visible = false;
                m_buttonBrowseDBTable.Enabled = false;
                m_buttonBrowseDBField.Enabled = false;
                m_buttonBrowseProcedure.Enabled = true;

                // Pairs each `ACS_TBL` column name with the control that edits it; the grid entry
                // has an empty column name. Both type lists use the procedure radio for
                // `TBL_TYP_CD`.
                m_control = new List<ControlField>
                {
                    new ControlField("TBL_NM", m_textAccessTableName),
                    new ControlField("CMMNT", m_textComment),
                    new ControlField("SRV_ID", m_comboAccessServer),
                    new ControlField("TBL_TYP_CD", m_radioAccessTableTypeProcedure),
                    new ControlField("DB_TBL_NM", m_textProcedureName),
                    new ControlField("", m_gridSPField),
                };
            }
            else
            {
                m_radioAccessTableTypeTable.Checked = true;
                m_panelTable.Visible = true;
                m_panelProcedure.Visible = false;
                m_buttonBrowseDBTable.Enabled = true;
                // In table mode, field browsing is allowed only when `CanBrowseDBField` agrees,
                // whereas table browsing is always enabled.
                m_buttonBrowseDBField.Enabled = CanBrowseDBField();
                m_buttonBrowseProcedure.Enabled = false;

                m_control = new List<ControlField>
                {
                    new ControlField("TBL_NM", m_textAccessTableName),
                    new ControlField("CMMNT", m_textComment),
                    new ControlField("SRV_ID", m_comboAccessServer),
                    new ControlField("TBL_TYP_CD", m_radioAccessTableTypeProcedure),
                    new ControlField("DB_TBL_NM", m_textDBTableName),
                    new ControlField("", m_gridDBField),
                };
            }
            // The chosen type is stored back, so a later `EnterPage` in the add window reuses it.
            AccessTableType = tableType;
            m_ignoreAccessTableTypeChanged = false;
        }

        /// <summary>
        /// 接続経路に応じたAPLUTIL/ROUTE取込みの表示/非表示、通信方法の表示/非表示を行う
        /// </summary>
        /// <param name="serverID">設定対象のサーバID</param>
        private void SetConnectionPathView(UInt16 serverID)
        {
            //  直接経路がSVのサーバかどうかを調べる
            UInt16 canRouteTool;
            // Server ID 0 (no server yet) is treated the same as access type 1. For example, ID 0
            // gives canRouteTool 1, so the route group is enabled and the tool route is selected,
            // while an access type other than 1 gives 2, so the group is disabled and the unit
            // route is forced.
            if (serverID == 0)
            {
                //  未登録のサーバ
                canRouteTool = 1;
            }
            else
            {
                UInt16 accessType = GetServerAccessType(serverID);
                if (1 == accessType)
                {
                    //  SVのもの
                    canRouteTool = 1;
                }
                else
                {
                    //  SVではないもの
                    canRouteTool = 2;
                }
            }

            //  SVであれば、接続経路選択可能領域を有効に
            //  SVでなければ、接続経路選択不能領域を無効に
            //  同時に、ラジオボタンを選択します
            if (1 == canRouteTool)
            {
                // Only the connection-path group for the currently checked table type is changed;
                // the other type's group keeps its previous state.
                if (m_radioAccessTableTypeTable.Checked)
                {
                    m_groupTableConnectionPath.Enabled = true;    //有効
                    m_radioTableRouteTool.Checked = true;
                }
                else
                {
                    m_groupProcConnectionPath.Enabled = true;    //有効
                    m_radioProcRouteTool.Checked = true;
                }
            }
            else
            {
                if (m_radioAccessTableTypeTable.Checked)
                {
                    m_groupTableConnectionPath.Enabled = false;    //非有効
                    m_radioTableRouteUnit.Checked = true;
                }
                else
                {
                    m_groupProcConnectionPath.Enabled = false;    //非有効
                    m_radioProcRouteUnit.Checked = true;
                }
            }
        }

        /// <summary>
        /// 操作中のアクセステーブルタイプを取得します
        /// </summary>
        /// <returns>アクセステーブルタイプ</returns>
        private UInt16 GetAccessTableType()
        {
            // Returns 2 only when the procedure radio is checked and 1 otherwise, so no other type
            // value can come from here.
            UInt16 accessTableType = 1;
            if (m_radioAccessTableTypeProcedure.Checked)
            {
                accessTableType = 2;
            }
            return accessTableType;
        }


        /// <summary>
        /// 別の画面に移動して良いかを返します
        /// </summary>
        /// <param name="pageData">各画面で共通して使用されるデータ</param>
        /// <returns>別の画面に移動してよい場合はtrue、それ以外はfalse</returns>
        public override Boolean CanLeavePage(PageData pageData)
        {
            // The balloon is hidden first, so it is not left showing whichever path is taken.
            HideBalloon();

            Boolean ret = true;

            //  pageDataに値を書き込みます
            ViewToData();

            //  チェックと確定と取消を行います
            if (PageResult.OK == m_workPageResult)
            {
                ret = CanLeavePageOK();
            }
            else
            {
                ret = CanLeavePageCancel();
            }

            //  失敗した場合、再度呼び出せるようにします
            if (false == ret)
            {
                // Resetting the result to None after a failure lets the user press OK or Cancel
                // again and re-enter this method.
                m_workPageResult = PageResult.None;
            }

            return ret;
        }

        /// <summary>
        /// 確定時に別の画面に移動して良いかを調べます
        /// </summary>
        /// <returns>別の画面に移動してよい場合はtrue、それ以外はfalse</returns>
        private Boolean CanLeavePageOK()
        {
            //  値のチェック
            Boolean ret = CheckSetting();
            // The steps run in a fixed order, each only if the previous one passed: value checks,
            // then the lock and status check, and only then the commit.
            if (ret)
            {
                //  ロックチェック
                ret = CheckStatus();
            }

            if (ret)
            {
                //  確定
                TableFormIF.Commit(ID, m_dataSet);
            }

            return ret;
        }

        /// <summary>
        /// ステータスをチェックします
        /// </summary>
        /// <returns>別の画面に移動してよい場合はtrue、それ以外はfalse</returns>
        private Boolean CheckStatus()
        {
            // isLockedを受けて
            DataSet errorInfo;
            // On failure, `errorInfo` holds the detail rows, which are shown under the page's
            // cannot-leave message.
            Boolean ret = TableFormIF.CheckAccessTableStatusInfo(ID, out errorInfo);
            if (false == ret)
            {
                String mainMessage = Properties.Messages.AccessTableSettingControl_CannotLeavePage;
                MessageHelper.ShowError(this, errorInfo, mainMessage);
            }
            return ret;
        }

        /// <summary>
        /// コントロールにあるフィールドIDのリストを作成します
        /// </summary>
        /// <returns>フィールドIDのリスト</returns>
        private UInt16[] GetFieldIdList()
        {
            //  フィールドIDのリストを取得します
            List<UInt16> list = new List<UInt16>();
            UInt16 accessTableType = GetAccessTableType();
            if (1 == accessTableType)
            {
                // Both slot counts (1024 and 256) fit in `UInt16`. The view is walked in displayed
                // order, so the IDs follow the current sort, and slots whose ROW is DBNull are
                // skipped as empty.
                UInt16 count = (UInt16)m_gridDBField.RowCount;
                for (int i = 0; i < count; i++)
                {
                    DataRowView rowView = m_viewDBField[i];
                    System.Data.DataRow row = rowView.Row;
                    if (!row.IsNull("ROW"))
                    {
                        // ODR/ROW/VALID/FLD_NM/DB_FLD_NM/DB_DT_TYP_CD/ACRCY_KP_FG/DFLT_VL_FG/DFLT_CNST/FLD_ID
                        UInt16 accessFieldID = (UInt16)row["FLD_ID"];
                        list.Add(accessFieldID);
                    }
                }
            }
            else
            {
                UInt16 count = (UInt16)m_gridSPField.RowCount;
                for (int i = 0; i < count; i++)
                {
                    DataRowView rowView = m_viewSPField[i];
                    System.Data.DataRow row = rowView.Row;
                    if (!row.IsNull("ROW"))
                    {
                        // ODR/ROW/VALID/FLD_NM/UI_ARGUMENT_NUMBER/DB_DT_TYP_CD/FLD_DIRC_CD/FLD_ID
                        UInt16 accessFieldID = (UInt16)row["FLD_ID"];
                        list.Add(accessFieldID);
                    }
                }
            }

            return list.ToArray();
        }

        /// <summary>
        /// このオブジェクトを使用するフォームのキーリストを返します
        /// </summary>
        /// <returns>このオブジェクトを使用するフォームのキーリスト</returns>
        public override List<FormKeys> GetErrorFromData()
        {
            // Keys start with the form ID in hex followed by this ID. The access table key 0x410 with ID 5
            // gives "410_5". The field keys add a suffix such as "_3", which e_num captures as a
            // row number.
            return new List<FormKeys>
            {
                new FormKeys(string.Format("{0,0:X}_{1}", (ushort)FormID.AccessTableSetting, this.ID)),
                new FormKeys(string.Format("{0,0:X}_{1}_(?<e_num>[0-9]+)", (ushort)FormID.DBField, this.ID)),
                new FormKeys(string.Format("{0,0:X}_{1}_(?<e_num>[0-9]+)", (ushort)FormID.ProcedureField, this.ID)),
            };
        }
    }
}
