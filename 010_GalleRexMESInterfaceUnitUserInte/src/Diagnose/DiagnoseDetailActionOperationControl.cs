/*
 * Shows the repair-operation detail of one action, chosen by ActionID, from the DataSet given
 * through DetailDataSet, and builds the same content as string tables for file output. DataToView
 * reads the ACTION_DETAIL row for the action result and turns every OP_ACTION_DETAIL row of that
 * action into two rows of a local DataTable, a name row and a value row. The visible grid runs in
 * virtual mode, and its CellValueNeeded handler pulls each cell from that table's DataView by row
 * index and column DataPropertyName. A hidden second grid, table and view repeat the same path
 * through DataToCreateFile, and GetCreateFileValueData copies that grid's formatted cells into
 * output tables and then empties its table. DetailDataSet and ActionID have to be set before
 * EnterPage or GetCreateFileValueData runs, since both paths read m_dataSet without checking it
 * for null.
 */
using System;
using System.Data;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    /// <summary>
    /// 診断詳細の修理演算のアクションの演算のコントロールクラスです。
    /// </summary>
    public partial class DiagnoseDetailActionOperationControl : PageControl
    {
        /// <summary>
        /// 診断詳細情報のデータセット
        /// </summary>
        private DataSet m_dataSet;

        /// <summary>
        /// 診断詳細情報のデータセットアクセサ
        /// </summary>
        public DataSet DetailDataSet
        {
            get { return m_dataSet; }
            set { m_dataSet = value; }
        }

        /// <summary>
        /// 選択した行のアクションのアクションIDアクセサ
        /// </summary>
        public ushort ActionID { get; set; }

        #region AcceptData

        /// <summary>
        /// DSに変更するデータテーブル
        /// </summary>
        DataTable m_tableDetailOperationList;

        /// <summary>
        /// m_tableをDataGridViewに表示させるためのデータビュー
        /// </summary>
        DataView m_viewDetailOperationList;

        #endregion

        #region CreateFileData

        /// <summary>
        /// DSに変更するデータテーブル
        /// </summary>
        DataTable m_tableInCreateFile;

        /// <summary>
        /// m_tableをDataGridViewに表示させるためのデータビュー
        /// </summary>
        DataView m_viewInCreateFile;

        #endregion

        /// <summary>
        /// 診断詳細の修理演算のアクションの演算のコントロールクラスのデフォルトコンストラクタです。
        /// </summary>
        public DiagnoseDetailActionOperationControl()
        {
            // InitializeComponent must run first, because it creates the grids and columns that
            // Initialize and InitializeInCreateFile then give DataPropertyName values and backing
            // tables to.
            InitializeComponent();

            // Sets up the visible grid's column keys and its table; the hidden file-output grid
            // gets its own separate table in the next call, so the two never share rows.
            Initialize();

            InitializeInCreateFile();
        }

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        private void Initialize()
        {
            m_detailOperationListDataGridView.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            // Row headers are centred because DataToView writes the operation order into them,
            // padded to four characters.
            m_detailOperationListDataGridView.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // These DataPropertyName values are not bound to a data source;
            // CellValueNeededDetailOperationListDataGridView uses them as column keys into
            // m_tableDetailOperationList, so each must match a column name added below.
            m_columnDiagnoseOperationOrder.DataPropertyName = "ODR";
            m_columnDiagnoseOperationAssignData.DataPropertyName = "SUB_DATA_NAME";
            m_columnDiagnoseOperationAssignDataType.DataPropertyName = "SUB_DATA_TYPE";
            m_columnDiagnoseOperationKind.DataPropertyName = "OP_TYP_CD";
            m_columnDiagnoseOperationFirstData.DataPropertyName = "SRC1_DATA_NAME";
            m_columnDiagnoseOperationFirstDataType.DataPropertyName = "SRC1_DATA_TYPE";
            m_columnDiagnoseOperationSecondData.DataPropertyName = "SRC2_DATA_NAME";
            m_columnDiagnoseOperationSecondDataType.DataPropertyName = "SRC2_DATA_TYPE";

            // The type and kind columns hold ushort codes that the combo columns format for
            // display. ARY_SZ has no grid column; SelectionChangedDataGridView reads it back from
            // the row.
            m_tableDetailOperationList = new DataTable();
            m_tableDetailOperationList.Columns.Add("ODR", typeof(ushort));
            m_tableDetailOperationList.Columns.Add("SUB_DATA_NAME", typeof(string));
            m_tableDetailOperationList.Columns.Add("SUB_DATA_TYPE", typeof(ushort));
            m_tableDetailOperationList.Columns.Add("OP_TYP_CD", typeof(ushort));
            m_tableDetailOperationList.Columns.Add("SRC1_DATA_NAME", typeof(string));
            m_tableDetailOperationList.Columns.Add("SRC1_DATA_TYPE", typeof(ushort));
            m_tableDetailOperationList.Columns.Add("SRC2_DATA_NAME", typeof(string));
            m_tableDetailOperationList.Columns.Add("SRC2_DATA_TYPE", typeof(ushort));
            m_tableDetailOperationList.Columns.Add("ARY_SZ", typeof(ushort));

            // The view has no sort or filter, so view index i is the i-th row added to the table,
            // which is also grid row i.
            m_viewDetailOperationList = new DataView(m_tableDetailOperationList);
        }

        /// <summary>
        ///  指定されたセルのデータが必要なためにDataGridViewで発生します。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void CellValueNeededDetailOperationListDataGridView(object sender, DataGridViewCellValueEventArgs e)
        {
            // In virtual mode the grid asks for every cell; e.RowIndex is used directly as a view
            // index, which holds because DataToView adds exactly one grid row per table row.
            DataRowView rowView = m_viewDetailOperationList[e.RowIndex];
            DataRow dataRow = rowView.Row;

            // The column's DataPropertyName picks the table column, e.g. the column keyed
            // SRC1_DATA_NAME returns the first-source text; for combo columns the raw ushort code
            // is returned and the column formats it.
            e.Value = dataRow[m_detailOperationListDataGridView.Columns[e.ColumnIndex].DataPropertyName];
        }

        #region ページに遷移したときの処理

        /// <summary>
        /// ページに遷移したときの処理を行います。
        /// </summary>
        /// <param name="pageData">遷移前の画面から引き継いだデータ</param>
        public override void EnterPage(PageData pageData)
        {
            //ComboBoxの初期化
            m_columnDiagnoseOperationAssignDataType.DataSource = null;
            m_columnDiagnoseOperationFirstDataType.DataSource = null;
            m_columnDiagnoseOperationSecondDataType.DataSource = null;
            m_columnDiagnoseOperationKind.DataSource = null;

            //ComboBox（データタイプ）の設定を行います
            DiagnoseCommon.SetComboDataType(m_columnDiagnoseOperationAssignDataType);
            DiagnoseCommon.SetComboDataType(m_columnDiagnoseOperationFirstDataType);
            DiagnoseCommon.SetComboDataType(m_columnDiagnoseOperationSecondDataType);

            //ComboBox(演算種別)を設定します
            DiagnoseCommon.SetOperationTypeTree(m_columnDiagnoseOperationKind);

            //リソースの読み込み
            ResourceManager resourceManager = Resources.ResourceManager;
            ResourceHelper.LoadResource(resourceManager, this, m_columnDiagnoseOperationAssignDataType);
            ResourceHelper.LoadResource(resourceManager, this, m_columnDiagnoseOperationFirstDataType);
            ResourceHelper.LoadResource(resourceManager, this, m_columnDiagnoseOperationSecondDataType);
            ResourceHelper.LoadResource(resourceManager, this, m_columnDiagnoseOperationKind);

            // Rows are rebuilt only after the combo columns and their resources are set up, so the
            // codes in the refilled table are formatted against the current items.
            DataToView();
        }

        #endregion

        /// <summary>
        /// 明細情報画面のデータビューにデータをセットする処理を行います。
        /// </summary>
        private void DataToView()
        {
            #region ACTION_DETAILのデータ表示

            // m_dataSet must hold an ACTION_DETAIL table, which is not checked for null, unlike
            // OP_ACTION_DETAIL below. If several rows share ActionID the last one's result
            // remains; if none matches, the text box keeps the text it had before.
            DataTable actionDetailTable = m_dataSet.Tables["ACTION_DETAIL"];

            foreach (DataRow row in actionDetailTable.Rows)
            {
                // The cast needs ACT_ID to be stored as ushort; a DBNull or another type throws
                // InvalidCastException.
                ushort actId = (ushort)row["ACT_ID"];

                if (ActionID == actId)
                {
                    //アクション実行結果
                    m_actionResultTextBox.Text = DiagnoseCommon.SetActionResult(row);
                }
            }

            #endregion

            #region 修理演算明細データの表示

            // If OP_ACTION_DETAIL is missing, the grid and its table keep their rows from the
            // previous call, though Invalidate still runs.
            DataTable operationActionTable = m_dataSet.Tables["OP_ACTION_DETAIL"];

            if (operationActionTable != null)
            {
                //表示初期化
                m_detailOperationListDataGridView.RowCount = 0;
                // RowCount is set to 0 before the table is emptied, so the virtual grid holds no
                // rows that would ask CellValueNeeded for indexes the cleared view no longer has.
                m_tableDetailOperationList.Rows.Clear();

                // The array size label and box start hidden each time and are shown as soon as one
                // row of this action has a nonzero ARY_SZ; once shown they stay visible for the
                // rest of the loop.
                m_actionArraySizeTextBox.Visible = false;
                m_actionArraySize.Visible = false;

                operationActionTable.Select(null, "ODR");

                // Counts grid rows, two per operation, so it always points at the name row of the
                // operation being added.
                int rowIndex = 0;

                foreach (DataRow row in operationActionTable.Rows)
                {
                    ushort actId = (ushort)row["ACT_ID"];

                    if (ActionID == actId)
                    {
                        #region 代入先データ・代入データ種類名・演算種別・第1ソースデータ・第1ソースデータ種類名の生成

                        // The assigned operand, the first source and the second source are each
                        // turned into display text by MakeText from their class code, tag name,
                        // data name and data type.
                        ushort subCls = (ushort)row["SUB_CLS_CD"];
                        string subName = (string)row["SUB_DATA_TAG_NAME"];
                        string subDataName = (string)row["SUB_DATA_NAME"];
                        ushort subDataType = (ushort)row["SUB_DATA_TYPE"];
                        string assignDataName = MakeText(subCls, subName, subDataName, subDataType);

                        ushort src1Cls = (ushort)row["SRC1_CLS_CD"];
                        string src1Name = (string)row["SRC1_DATA_TAG_NAME"];
                        string src1DataName = (string)row["SRC1_DATA_NAME"];
                        ushort src1DataType = (ushort)row["SRC1_DATA_TYPE"];
                        string firstDataName = MakeText(src1Cls, src1Name, src1DataName, src1DataType);

                        ushort src2Cls = (ushort)row["SRC2_CLS_CD"];
                        string src2Name;
                        ushort src2DataType = 0;
                        // A second-source class code of 0 leaves the name empty and the type 0,
                        // and the SRC2 tag, name and type fields are not read, so they are never
                        // cast and cannot throw here.
                        if (0 != src2Cls)
                        {
                            string src2DataName = (string)row["SRC2_DATA_TAG_NAME"];
                            string second = (string)row["SRC2_DATA_NAME"];
                            src2DataType = (ushort)row["SRC2_DATA_TYPE"];
                            src2Name = MakeText(src2Cls, src2DataName, second, src2DataType);
                        }
                        else
                        {
                            src2Name = string.Empty;
                        }

                        ushort order = (ushort)row["ODR"];

                        ushort arraySize = (ushort)row["ARY_SZ"];
                        // Any nonzero ARY_SZ among this action's rows makes the array size
                        // controls visible; the value itself is shown only when a row is selected.
                        if (0 != arraySize)
                        {
                            m_actionArraySizeTextBox.Visible = true;
                            m_actionArraySize.Visible = true;
                        }
                        #endregion

                        #region 名称表示

                        // Name row: operand texts from MakeText, data types from
                        // GetDisplayDataType, and the raw OP_TYP_CD, for which Field<ushort>
                        // throws if it is DBNull. ARY_SZ is stored on both rows of the pair so
                        // selecting either one shows the same size.
                        m_tableDetailOperationList.Rows.Add(new object[] { 
                        order,
                        assignDataName,
                        DiagnoseCommon.GetDisplayDataType(subCls, subDataType),
                        row.Field<ushort>("OP_TYP_CD"),
                        firstDataName,
                        DiagnoseCommon.GetDisplayDataType(src1Cls, src1DataType),
                        src2Name,　
                        DiagnoseCommon.GetDisplayDataType(src2Cls, src2DataType),
                        arraySize
                    });

                        #endregion

                        #region 値表示
                        
                        // Value row: the three VALUE fields go into the name columns
                        // (Field<string> gives null for DBNull), and every type and kind column
                        // gets 0.
                        m_tableDetailOperationList.Rows.Add(new object[] { 
                        order,
                        row.Field<string>("SUB_VALUE"),
                        (ushort)0,
                        (ushort)0,
                        row.Field<string>("SRC1_VALUE"),
                        (ushort)0,
                        row.Field<string>("SRC2_VALUE"),　
                        (ushort)0,
                        arraySize
                    });
                        #endregion

                        // One grid row per table row keeps grid row i aligned with view row i;
                        // both grid rows are added after both table rows exist, so CellValueNeeded
                        // finds them.
                        m_detailOperationListDataGridView.Rows.Add();
                        m_detailOperationListDataGridView.Rows.Add();

                        // Only the name row gets a header; {0,4} right-aligns the order in four
                        // characters, e.g. order 7 becomes three spaces followed by 7, and the
                        // value row's header stays empty.
                        m_detailOperationListDataGridView.Rows[rowIndex].HeaderCell.Value = String.Format("{0,4}", order);
                        
                        rowIndex += 2;
                    }
                }
            }

            // Forces a repaint so the virtual grid requests its cell values again from the rebuilt
            // view.
            m_detailOperationListDataGridView.Invalidate();

            #endregion
        }

        /// <summary>
        /// カテゴリ・機能タグ名・名称・タイプより表示する文字列を生成します。
        /// </summary>
        /// <param name="category">カテゴリ</param>
        /// <param name="tagName">タグ名称</param>
        /// <param name="name">名称</param>
        /// <param name="dataType">タイプ</param>
        /// <returns>生成した文字列</returns>
        private static string MakeText(ushort category, string tagName, string name, ushort dataType)
        {
            // Dispatches on the class code: the fixed codes 1, 2, 3, 4 and 101 are tested before
            // the macro and operation checks, so a code matched there never reaches them, and a
            // code matched by none returns an empty string.
            string text = string.Empty;

            if (category == 1)
            {
                // Only this branch uses tagName; the constant branch is the only one that uses
                // dataType, and only the macro and operation branches pass the class code on.
                text = Data.Data.MakeTextDeviceTag(tagName, name);
            }
            else if (category == 4)
            {
                text = Data.Data.MakeTextVariableLocal(name);
            }
            else if (category == 2)
            {
                text = Data.Data.MakeTextVariableGlobal(name);
            }
            else if (category == 3)
            {
                text = Data.Data.MakeTextVariableSystem(name);
            }
            else if (category == 101)
            {
                text = Data.Data.MakeTextConst(dataType, name);
            }
            else if (DataCategory.IsMacro(category))
            {
                text = Data.Data.MakeTextMacro(category, name);
            }
            else if (DataCategory.IsOperation(category))
            {
                ushort operationCode;
                // The name must parse as a ushort: "12" gives operation code 12, while "abc", an
                // empty string, null or a value above 65535 gives empty text.
                bool isSuccess = ushort.TryParse(name, out operationCode);
                if (isSuccess)
                {
                    text = Data.Data.MakeTextOperation(category, operationCode);
                }
                else
                {
                    text = string.Empty;
                }
            }

            return text;
        }

        /// <summary>
        /// リソースを読み込みます。
        /// </summary>
        public override void LoadResource()
        {
            ResourceManager resourceManager = Resources.ResourceManager;
            // Loads this control's resource strings, then sets the top-left header text, which
            // GetCreateFileTitleData also uses as the title of the ODR column.
            ResourceHelper.LoadResource(resourceManager, this);

            m_detailOperationListDataGridView.TopLeftHeaderCell.Value = Resources.DiagnoseDetailActionOperationControl_m_detailOperationListDataGridView_TopLeft;
        }


        #region CreateFile

        /// <summary>
        /// ファイル出力用の固定部のタイトルデータのデータセットを準備します。
        /// </summary>
        /// <returns>ファイル出力用の固定部のタイトルデータ</returns>
        public override DataSet GetCreateFileTitleData()
        {
            // Title data is one fixed row holding only the RESULT title and one repeated-part row
            // with a title per column; ACT_ID is not set in either row, so it stays DBNull.
            DataSet resultDataSet = new DataSet();
            DataTable fixDataTable = GetCreateFileFixData();
            fixDataTable.TableName = "DETAILED_OP_FIX_TITLE";
            DataRow fixRow = fixDataTable.NewRow();
            fixRow["RESULT"] = DiagnoseCommon.SetCreateFileTitle(Resources.DiagnoseDetailActionOperationControl_m_actionResult_Text);
            fixDataTable.Rows.Add(fixRow);

            DataTable repDataTable = GetCreateFileRepData();
            repDataTable.TableName = "DETAILED_OP_REP_TITLE";
            DataRow repRow = repDataTable.NewRow();
            // ODR takes the top-left header text as its title, matching the grid, where the order
            // is shown in the row headers.
            repRow["ODR"] = DiagnoseCommon.SetCreateFileTitle(Resources.DiagnoseDetailActionOperationControl_m_detailOperationListDataGridView_TopLeft);
            repRow["SUB_DATA_NAME"] = DiagnoseCommon.SetCreateFileTitle(Resources.DiagnoseDetailActionOperationControl_m_columnDiagnoseOperationAssignData_HeaderText);
            repRow["SUB_DATA_TYPE"] = DiagnoseCommon.SetCreateFileTitle(Resources.DiagnoseDetailActionOperationControl_m_columnDiagnoseOperationAssignDataType_HeaderText);
            repRow["OP_TYP_CD"] = DiagnoseCommon.SetCreateFileTitle(Resources.DiagnoseDetailActionOperationControl_m_columnDiagnoseOperationKind_HeaderText);
            repRow["SRC1_DATA_NAME"] = DiagnoseCommon.SetCreateFileTitle(Resources.DiagnoseDetailActionOperationControl_m_columnDiagnoseOperationFirstData_HeaderText);
            repRow["SRC1_DATA_TYPE"] = DiagnoseCommon.SetCreateFileTitle(Resources.DiagnoseDetailActionOperationControl_m_columnDiagnoseOperationFirstDataType_HeaderText);
            repRow["SRC2_DATA_NAME"] = DiagnoseCommon.SetCreateFileTitle(Resources.DiagnoseDetailActionOperationControl_m_columnDiagnoseOperationSecondData_HeaderText);
            repRow["SRC2_DATA_TYPE"] = DiagnoseCommon.SetCreateFileTitle(Resources.DiagnoseDetailActionOperationControl_m_columnDiagnoseOperationSecondDataType_HeaderText);
            // ARY_SZ takes the array size label text as its title, since it has no grid column of
            // its own.
            repRow["ARY_SZ"] = DiagnoseCommon.SetCreateFileTitle(Resources.DiagnoseDetailActionOperationControl_m_actionArraySize_Text);
            repDataTable.Rows.Add(repRow);

            resultDataSet.Tables.Add(fixDataTable);
            resultDataSet.Tables.Add(repDataTable);

            return resultDataSet;
        }

        /// <summary>
        /// ファイル出力用の値データのデータセットを準備します。
        /// </summary>
        /// <param name="actionResult">アクション実行結果のファイル名に使用する部分</param>
        /// <returns>ファイル出力用の値データ</returns>
        public override DataSet GetCreateFileValueData(out string actionResult)
        {
            // The hidden grid's combo columns are set up on each call, as EnterPage does for the
            // visible ones, so the FormattedValue read below turns stored codes into display text.
            m_columnDiagnoseOperationAssignDataTypeInFile.DataSource = null;
            m_columnDiagnoseOperationFirstDataTypeInFile.DataSource = null;
            m_columnDiagnoseOperationSecondDataTypeInFile.DataSource = null;
            m_columnDiagnoseOperationKindInFile.DataSource = null;

            DiagnoseCommon.SetComboDataType(m_columnDiagnoseOperationAssignDataTypeInFile);
            DiagnoseCommon.SetComboDataType(m_columnDiagnoseOperationFirstDataTypeInFile);
            DiagnoseCommon.SetComboDataType(m_columnDiagnoseOperationSecondDataTypeInFile);
            DiagnoseCommon.SetOperationTypeTree(m_columnDiagnoseOperationKindInFile);

            ResourceManager resourceManager = Resources.ResourceManager;
            ResourceHelper.LoadResource(resourceManager, this, m_columnDiagnoseOperationAssignDataTypeInFile);
            ResourceHelper.LoadResource(resourceManager, this, m_columnDiagnoseOperationFirstDataTypeInFile);
            ResourceHelper.LoadResource(resourceManager, this, m_columnDiagnoseOperationSecondDataTypeInFile);
            ResourceHelper.LoadResource(resourceManager, this, m_columnDiagnoseOperationKindInFile);

            // Fills m_tableInCreateFile and the hidden grid's rows for the current ActionID; this
            // must come before the loops below, which read both.
            DataToCreateFile();

            actionResult = string.Empty;

            DataSet resultDataSet = new DataSet();

            DataTable fixDataTable = GetCreateFileFixData();
            fixDataTable.TableName = "DETAILED_OP_FIX_VALUE";
            DataRow fixRow = fixDataTable.NewRow();
            // The fixed value row carries the action ID as text and the result text that
            // DataToCreateFile just wrote into the hidden text box.
            fixRow["ACT_ID"] = ActionID.ToString();
            fixRow["RESULT"] = m_actionResultTextBoxInFile.Text;
            fixDataTable.Rows.Add(fixRow);

            DataTable repDataTable = GetCreateFileRepData();
            repDataTable.TableName = "DETAILED_OP_REP_VALUE";
            //修理演算明細
            int arraySizeCount =
                (from row in m_dataSet.Tables["OP_ACTION_DETAIL"].AsEnumerable()
                 where (ushort)row["ACT_ID"] == ActionID && !(0 == (ushort)row["ARY_SZ"])
                 select row).Count();
            // arraySizeCount counts this action's OP_ACTION_DETAIL rows with nonzero ARY_SZ. If
            // there are none, every output row gets an empty ARY_SZ; otherwise a row whose own
            // size is 0 gets the hyphen text and a nonzero size is written as its number, e.g.
            // sizes 0 and 5 give the hyphen and "5".
            string arraySize = arraySizeCount == 0 ? "" : Resources.DiagnoseDetailActionOperationControl_Text_Hyphen;

            // Walks the hidden grid, whose row count equals the rows added to m_tableInCreateFile,
            // two per operation; each output row is built from view row rowIndex.
            for (ushort rowIndex = 0; rowIndex < m_detailOperationListDataGridViewInCreateFile.RowCount; rowIndex++)
            {
                DataRow repRow = repDataTable.NewRow();
                repRow["ACT_ID"] = ActionID.ToString();
                DataRowView rowView = m_viewInCreateFile[rowIndex];
                DataRow dataRow = rowView.Row;

                ushort bufferArraySize = (ushort)dataRow["ARY_SZ"];
                repRow["ARY_SZ"] = arraySize;
                if (0 != bufferArraySize)
                {
                    repRow["ARY_SZ"] = bufferArraySize.ToString();
                }

                for (ushort columnIndex = 0; columnIndex < m_detailOperationListDataGridViewInCreateFile.ColumnCount; columnIndex++)
                {
                    // Each grid column whose DataPropertyName is an output column, which holds for
                    // all eight, is written as its FormattedValue text, so code columns come out
                    // as the combo display text and not the number.
                    if (repDataTable.Columns.Contains(m_detailOperationListDataGridViewInCreateFile.Columns[columnIndex].DataPropertyName))
                    {
                        DataGridViewCell dataCell = m_detailOperationListDataGridViewInCreateFile[columnIndex, rowIndex];
                        repRow[m_detailOperationListDataGridViewInCreateFile.Columns[columnIndex].DataPropertyName] = dataCell.FormattedValue.ToString();
                    }
                }

                repDataTable.Rows.Add(repRow);
            }

            resultDataSet.Tables.Add(fixDataTable);
            resultDataSet.Tables.Add(repDataTable);

            // The out value is the same result text that went into the fixed row's RESULT.
            actionResult = m_actionResultTextBoxInFile.Text;

            // Empties the hidden table once the output tables are built; the next DataToCreateFile
            // call also resets the hidden grid's RowCount before adding rows again.
            m_tableInCreateFile.Rows.Clear();

            return resultDataSet;
        }

        /// <summary>
        /// 固定部のデータテーブルを生成します。
        /// </summary>
        /// <returns>生成した固定部のデータテーブル</returns>
        private DataTable GetCreateFileFixData()
        {
            // Fixed part: one row per action, with its ID and result as strings.
            DataTable resultTable = new DataTable()
            {
                Columns =
                {
                    {"ACT_ID", typeof(string)},
                    {"RESULT", typeof(string)}
                }
            };

            return resultTable;
        }

        /// <summary>
        /// 繰り返し部のデータテーブルを生成します。
        /// </summary>
        /// <returns>生成した繰り返し部のデータテーブル</returns>
        private DataTable GetCreateFileRepData()
        {
            // The same string-only column set serves both the title and value tables; its names
            // match the hidden grid's DataPropertyName values, which is how the copy loop finds
            // them.
            DataTable resultTable = new DataTable()
            {
                Columns =
                {
                    {"ACT_ID", typeof(string)},
                    {"ODR", typeof(string)},
                    {"SUB_DATA_NAME", typeof(string)},
                    {"SUB_DATA_TYPE", typeof(string)},
                    {"OP_TYP_CD", typeof(string)},
                    {"SRC1_DATA_NAME", typeof(string)},
                    {"SRC1_DATA_TYPE", typeof(string)},
                    {"SRC2_DATA_NAME", typeof(string)},
                    {"SRC2_DATA_TYPE", typeof(string)},
                    {"ARY_SZ", typeof(string)}
                }
            };
            return resultTable;
        }

        /// <summary>
        /// ファイル出力用のComboBoxとDataView,DataTableの初期化を行います。
        /// </summary>
        private void InitializeInCreateFile()
        {
            // Same column keys as Initialize uses, so DataToCreateFile fills this table in the
            // same layout as the visible one.
            m_columnDiagnoseOperationOrderInFile.DataPropertyName = "ODR";
            m_columnDiagnoseOperationAssignDataInFile.DataPropertyName = "SUB_DATA_NAME";
            m_columnDiagnoseOperationAssignDataTypeInFile.DataPropertyName = "SUB_DATA_TYPE";
            m_columnDiagnoseOperationKindInFile.DataPropertyName = "OP_TYP_CD";
            m_columnDiagnoseOperationFirstDataInFile.DataPropertyName = "SRC1_DATA_NAME";
            m_columnDiagnoseOperationFirstDataTypeInFile.DataPropertyName = "SRC1_DATA_TYPE";
            m_columnDiagnoseOperationSecondDataInFile.DataPropertyName = "SRC2_DATA_NAME";
            m_columnDiagnoseOperationSecondDataTypeInFile.DataPropertyName = "SRC2_DATA_TYPE";

            // A separate table and view keep file output from changing the rows the visible grid
            // reads.
            m_tableInCreateFile = new DataTable();
            m_tableInCreateFile.Columns.Add("ODR", typeof(ushort));
            m_tableInCreateFile.Columns.Add("SUB_DATA_NAME", typeof(string));
            m_tableInCreateFile.Columns.Add("SUB_DATA_TYPE", typeof(ushort));
            m_tableInCreateFile.Columns.Add("OP_TYP_CD", typeof(ushort));
            m_tableInCreateFile.Columns.Add("SRC1_DATA_NAME", typeof(string));
            m_tableInCreateFile.Columns.Add("SRC1_DATA_TYPE", typeof(ushort));
            m_tableInCreateFile.Columns.Add("SRC2_DATA_NAME", typeof(string));
            m_tableInCreateFile.Columns.Add("SRC2_DATA_TYPE", typeof(ushort));
            m_tableInCreateFile.Columns.Add("ARY_SZ", typeof(ushort));

            m_viewInCreateFile = new DataView(m_tableInCreateFile);
        }

        /// <summary>
        ///  指定されたセルのデータが必要なためにファイル出力用のDataGridViewで発生します。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void CellValueNeededDetailOperationListDataGridViewInCreateFile(object sender, DataGridViewCellValueEventArgs e)
        {
            // Same lookup as the visible grid's handler, against the file-output view; in virtual
            // mode it is raised when the hidden grid's cell values are read for FormattedValue.
            DataRowView rowView = m_viewInCreateFile[e.RowIndex];
            DataRow dataRow = rowView.Row;

            e.Value = dataRow[m_detailOperationListDataGridViewInCreateFile.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>
        /// ファイル出力画面のデータビューにデータをセットする処理を行います。
        /// </summary>
        private void DataToCreateFile()
        {
            #region ACTION_DETAILのデータ表示

            // Mirrors DataToView against the hidden controls and leaves out the array size
            // visibility and row header steps.
            DataTable actionDetailTable = m_dataSet.Tables["ACTION_DETAIL"];

            foreach (DataRow row in actionDetailTable.Rows)
            {
                ushort actId = (ushort)row["ACT_ID"];

                // If no row matches, the hidden result text box keeps its text from the previous
                // call, and that text goes into the output.
                if (ActionID == actId)
                {
                    //アクション実行結果
                    m_actionResultTextBoxInFile.Text = DiagnoseCommon.SetActionResult(row);
                }
            }

            #endregion
            #region 修理演算明細データの表示

            DataTable operationActionTable = m_dataSet.Tables["OP_ACTION_DETAIL"];

            if (operationActionTable != null)
            {
                //表示初期化
                m_detailOperationListDataGridViewInCreateFile.RowCount = 0;
                // RowCount goes to 0 before the table is cleared, as in DataToView.
                m_tableInCreateFile.Rows.Clear();

                operationActionTable.Select(null, "ODR");

                foreach (DataRow row in operationActionTable.Rows)
                {
                    ushort actId = (ushort)row["ACT_ID"];

                    if (ActionID == actId)
                    {
                        #region 代入先データ・代入データ種類名・演算種別・第1ソースデータ・第1ソースデータ種類名の生成

                        ushort subCls = (ushort)row["SUB_CLS_CD"];
                        string subName = (string)row["SUB_DATA_TAG_NAME"];
                        string subDataName = (string)row["SUB_DATA_NAME"];
                        ushort subDataType = (ushort)row["SUB_DATA_TYPE"];
                        string assignDataName = MakeText(subCls, subName, subDataName, subDataType);

                        ushort src1Cls = (ushort)row["SRC1_CLS_CD"];
                        string src1Name = (string)row["SRC1_DATA_TAG_NAME"];
                        string src1DataName = (string)row["SRC1_DATA_NAME"];
                        ushort src1DataType = (ushort)row["SRC1_DATA_TYPE"];
                        string firstDataName = MakeText(src1Cls, src1Name, src1DataName, src1DataType);

                        ushort src2Cls = (ushort)row["SRC2_CLS_CD"];
                        string src2Name;
                        ushort src2DataType = 0;
                        if (0 != src2Cls)
                        {
                            string src2DataName = (string)row["SRC2_DATA_TAG_NAME"];
                            string second = (string)row["SRC2_DATA_NAME"];
                            src2DataType = (ushort)row["SRC2_DATA_TYPE"];
                            src2Name = MakeText(src2Cls, src2DataName, second, src2DataType);
                        }
                        else
                        {
                            src2Name = string.Empty;
                        }

                        ushort order = (ushort)row["ODR"];

                        // Stored on both rows of the pair; GetCreateFileValueData reads it back to
                        // fill the output ARY_SZ column.
                        ushort arraySize = (ushort)row["ARY_SZ"];

                        #endregion

                        #region 名称表示

                        // Same name row and value row pair as DataToView, so an action with three
                        // operations yields six table rows and six output rows.
                        m_tableInCreateFile.Rows.Add(new object[] { 
                        order,
                        assignDataName,
                        DiagnoseCommon.GetDisplayDataType(subCls, subDataType),
                        row.Field<ushort>("OP_TYP_CD"),
                        firstDataName,
                        DiagnoseCommon.GetDisplayDataType(src1Cls, src1DataType),
                        src2Name,　
                        DiagnoseCommon.GetDisplayDataType(src2Cls, src2DataType),
                        arraySize
                    });

                        #endregion

                        #region 値表示

                        m_tableInCreateFile.Rows.Add(new object[] { 
                        order,
                        row.Field<string>("SUB_VALUE"),
                        (ushort)0,
                        (ushort)0,
                        row.Field<string>("SRC1_VALUE"),
                        (ushort)0,
                        row.Field<string>("SRC2_VALUE"),　
                        (ushort)0,
                        arraySize
                    });
                        #endregion

                        // The hidden grid gets one row per table row so its indexes line up with
                        // m_viewInCreateFile.
                        m_detailOperationListDataGridViewInCreateFile.Rows.Add();
                        m_detailOperationListDataGridViewInCreateFile.Rows.Add();
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// 対象データの行や列を変更した時に起こるイベントをハンドルします。
        /// </summary>
        /// <param name="sender">イベントを起こしたオブジェクト</param>
        /// <param name="e">イベントデータを保持するオブジェクト</param>
        private void SelectionChangedDataGridView(object sender, EventArgs e)
        {
            // With no current cell, e.g. after RowCount has been set to 0, there is no row to read
            // and the box keeps its text.
            if (m_detailOperationListDataGridView.CurrentCell == null)
            {
                return;
            }

            // The current row may be a name row or a value row; both hold the same ARY_SZ, so the
            // size shown belongs to the operation either way.
            int rowIndex = m_detailOperationListDataGridView.CurrentCell.RowIndex;
            DataRowView rowView = m_viewDetailOperationList[rowIndex];
            DataRow dataRow = rowView.Row;

            ushort arraySize = (ushort)dataRow["ARY_SZ"];
            // A nonzero size shows as its number, e.g. 8 gives "8"; 0 shows the hyphen resource
            // text.
            if (0 != arraySize)
            {
                m_actionArraySizeTextBox.Text = arraySize.ToString();
            }
            else
            {
                m_actionArraySizeTextBox.Text = Resources.DiagnoseDetailActionOperationControl_Text_Hyphen;
            }
        }
        #endregion
    }
}
