/*
 * Works out a data type and string size for each variable that the actions of a project DataSet
 * use, and records them in a result table. DoPreProcess runs the steps in order. It indexes every
 * column by "table_column", types the raw values of WHERE conditions, and groups each action with
 * its field, condition and operation rows. It then adds one result row per variable operand at the
 * reserve (undecided) type and repeats the deciding pass while a pass still fills in a type.
 * Anything left undecided gets the double code. The steps share their tables and dictionaries
 * through member fields, so each step depends on the ones before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace GalleRex.MESInterfaceUnit.MUPtoMU2.BusinessLogicLayer
{
    /// <summary>
    /// Holds every intermediate table and lookup as a field. A caller constructs it with no
    /// arguments and calls DoPreProcess with the project DataSet. Afterwards the public
    /// dictionaries stay filled and can be read.
    /// </summary>
    class PreProcessVariablesConversion : Conversion
    {
        #region 前処理
        /// <summary>
        /// Holds one row per WHERE condition that passes IsValidColumn. Each row records the table
        /// and server of the condition's action, the field it tests, and the type and string size
        /// judged from its raw value. It is rebuilt on each DoPreProcess and then grouped into
        /// m_sameNameField.
        /// </summary>
        DataTable m_DtAccessFieldType;

        /// <summary>
        /// Result table with one row per variable operand of an action, told apart by job, action,
        /// row number and data class code. Most rows start at the reserve type, and the decision
        /// passes fill them in.
        /// </summary>
        DataTable m_DtVariablesConversion = null;

        /// <summary>
        /// Keyed by action id. Item1 is the action row, Item2 its field rows (at most 256), Item3
        /// its condition rows (at most 8) and Item4 its operation rows (at most 20). For actions
        /// whose type equals ConstNameMup.OPERATION only Item4 is filled; for all other actions
        /// only Item2 and Item3.
        /// </summary>
        public Dictionary<UInt32, Tuple<DataRow, List<DataRow>, List<DataRow>, List<DataRow>>> m_desicionTable = null;

        /// <summary>
        /// Groups the rows of m_DtAccessFieldType under "server_table_field". A condition or field
        /// on the same server, table and field can then take its type candidates from all of those
        /// rows.
        /// </summary>
        public Dictionary<String, List<DataRow>> m_sameNameField = null;

        /// <summary>
        /// Indexes every result row by "job_action_row_class", the same format
        /// SelectVariableConversionRow builds, so decisions find their row without scanning the
        /// table. The keys are fixed when indexed, so a later change to a row's class code does not
        /// move the row to another key.
        /// </summary>
        public Dictionary<String, DataRow> m_dicVariable = null;

        /// <summary>
        /// Every column of the project DataSet, keyed by table name, "_" and column name. Later
        /// methods fetch their columns from here and then index rows by DataColumn instead of by
        /// name.
        /// </summary>
        public Dictionary<String, DataColumn> m_DataColumn = null;
        /// <summary>
        /// 
        /// DataColumn　を使って会対応させる範囲を指定
        /// </summary>
        /// <param name="mupProjectData">MUPの変数シートのDataSet</param>
        private void CreateBindingColumns(DataSet mupProjectData)
        {
            // A new dictionary on each call, so columns of an earlier DataSet are not kept.
            m_DataColumn = new Dictionary<string, DataColumn>();
            foreach (DataTable tbl in mupProjectData.Tables)
            {
                foreach (DataColumn col in tbl.Columns)
                {
                    // Concatenating a DataTable uses its ToString, which gives the table name when
                    // no DisplayExpression is set; for example column "X" of table "T" is stored
                    // under "T_X". Column names are unique inside a table, so Add can only throw
                    // on a duplicate if two tables print the same name.
                    m_DataColumn.Add(tbl + "_" + col.ColumnName, col);
                }
            }
        }

        /// <summary>
        /// Does no setup; every field is created by the steps of DoPreProcess.
        /// </summary>
        internal PreProcessVariablesConversion()
        {
        }

        /// <summary>
        /// 前処理依存関係判定処理
        /// </summary>
        internal void DoPreProcess(DataSet mupProjectData)
        {

            // Order matters. The column index must exist before any step looks columns up. The
            // field-type table and the per-action table must both exist before the result table is
            // built, because CreateVariablesConversionTable reads both. In the loop, each pass
            // that returns true has turned only rows still at reserve into a different type, and
            // nothing sets a row back. The number of undecided rows therefore drops on every
            // repeat, and the loop ends. OptimizePrevDataType then gives the rows that are still
            // undecided the double code.
            CreateBindingColumns(mupProjectData);
            // 前処理項目型性成
            CreateAccessFieldTypeTable(mupProjectData);
            // 前処理依存関係判定テーブル作成
            CreateDesicionPrevTabale(mupProjectData);
            // 前処理判定結果テーブル作成
            CreateVariablesConversionTable();

            // 前処理判定結果テーブル編集
            while (DesicionPrevDataTypes(mupProjectData))
            {
            }
            // 前処理データ型編集
            OptimizePrevDataType();
        }

        /// <summary>
        ///  前処理項目型テーブル生成
        /// </summary>
        /// <param name="mupProjectData">MUPプロジェクト</param>
        /// <remarks>
        /// WHERE 条件の値の項目はシートに入力された生データなので、
        /// データ型及びサイズを持つテーブルを作成しておく
        /// </remarks>
        private void CreateAccessFieldTypeTable(DataSet mupProjectData)
        {
            // 前処理項目型生成テーブル
            InitAccessFieldTypeTable();
            // 条件の生値の型を判定して配列に追加
            if (!mupProjectData.Tables.Contains(ConstNameMup.TableCONDITIONS_Where))
            {
                // Without a conditions table, the field-type table keeps its columns but has no
                // rows, so the grouping in CreateVariablesConversionTable produces no keys.
                return;
            }
            DataTable dtWheres = mupProjectData.Tables[ConstNameMup.TableCONDITIONS_Where];
            // Only condition rows that pass IsValidColumn for the field column get a type row; the
            // others add no candidate for any field.
            var vars = from condition in dtWheres.AsEnumerable()
                       where IsValidColumn(condition, ConstNameMup.ColumnField)
                       select condition;

            foreach (var wheres in vars)
            {
                // DataTable の　AsEnumerable は C# 3.0以上
                ushort targetClass = ushort.Parse(wheres[ConstNameMup.ColumnCtype].ToString());
                // The raw cell is passed on as is. For an element operand it is replaced below by
                // the element row itself, so GetDataTypeByTagValue gets the element definition
                // instead of the ids.
                object targetValue = wheres[ConstNameMup.ColumnCval];
                // タグクラスが要素の場合は IDから要素の値を取得
                if (VariablesJudgeUtility.TAG_CLASS_ELEMENT == targetClass)
                {
                    DataTable dtElements = mupProjectData.Tables[ConstNameMup.TableELEMENTS];
                    ushort deviceTagId = ushort.Parse(wheres[ConstNameMup.ColumnTag].ToString());
                    ushort elementId = ushort.Parse(wheres[ConstNameMup.ColumnElm].ToString());
                    // The element is matched on device tag id and element id as parsed numbers, so
                    // text such as "01" and "1" match. First throws InvalidOperationException when
                    // no element matches, and the exception propagates out of DoPreProcess.
                    DataRow elementRow = (from element in dtElements.AsEnumerable()
                                          where deviceTagId == ushort.Parse(element[ConstNameMup.ColumnDEVICETAGS_Id].ToString())
                                             && elementId == ushort.Parse(element[ConstNameMup.ColumnId].ToString())
                                          select element).First();
                    targetValue = elementRow;
                }
                // 文字列サイズは配列には不要
                ushort stringSize = 0;
                // データ型取得
                ushort dataType = VariablesJudgeUtility.GetDataTypeByTagValue(targetClass, targetValue, out stringSize);
                // 型が文字列の場合は 配列の確保しておく必要があるため、最低サイズ　1 をセットしておく
                if (VariablesJudgeUtility.DATA_TYPE_CODE_STRING == dataType
                 && stringSize == 0)
                {
                    // A string reported with size 0 is stored as size 1, so no string candidate in
                    // this table has size 0.
                    stringSize = 1;
                }

                DataRow dr = m_DtAccessFieldType.NewRow();

                DataTable dtActions = mupProjectData.Tables[ConstNameMup.TableACTIONS];
                ushort actionNo = ushort.Parse(wheres[ConstNameMup.ColumnActionsId].ToString());
                // The action is matched by parsed action id to get the table and server that the
                // condition applies to. First throws if the condition names an action id that the
                // actions table does not hold.
                DataRow actionRow = (from action in dtActions.AsEnumerable()
                                     where actionNo == ushort.Parse(action[ConstNameMup.ColumnActionsId].ToString())
                                     select action).First();

                dr[VariablesJudgeUtility.ColumnAccessFieldTableName] = actionRow[ConstNameMup.ColumnTable].ToString();
                dr[VariablesJudgeUtility.ColumnAccessFieldName] = wheres[ConstNameMup.ColumnField].ToString();
                dr[VariablesJudgeUtility.ColumnDataTypeCode] = dataType;
                dr[VariablesJudgeUtility.ColumnActionNo] = actionNo;
                dr[VariablesJudgeUtility.ColumnStringSize] = stringSize;
                // The server id is read as text but stored in a UInt16 column, so the DataRow
                // setter converts it and throws when the text is not a number from 0 to 65535.
                dr[VariablesJudgeUtility.ColumnServerId] = actionRow[ConstNameMup.ColumnDb].ToString();
                m_DtAccessFieldType.Rows.Add(dr);
                continue;
            }
        }

        /// <summary>
        /// 前処理項目型テーブルを初期化
        /// </summary>
        private void InitAccessFieldTypeTable()
        {
            // A fresh table on each call, so rows of an earlier run are discarded. The type, size,
            // action and server columns are UInt16 so they read back as numbers.
            m_DtAccessFieldType = new DataTable();
            m_DtAccessFieldType.Columns.Add(VariablesJudgeUtility.ColumnAccessFieldTableName, typeof(String));
            m_DtAccessFieldType.Columns.Add(VariablesJudgeUtility.ColumnAccessFieldName, typeof(String));
            m_DtAccessFieldType.Columns.Add(VariablesJudgeUtility.ColumnActionNo, typeof(UInt16));
            m_DtAccessFieldType.Columns.Add(VariablesJudgeUtility.ColumnDataTypeCode, typeof(UInt16));
            m_DtAccessFieldType.Columns.Add(VariablesJudgeUtility.ColumnStringSize, typeof(UInt16));
            m_DtAccessFieldType.Columns.Add(VariablesJudgeUtility.ColumnServerId, typeof(UInt16));
        }

        /// <summary>
        /// 前処理判定結果テーブルを作成
        /// </summary>
        private void CreateVariablesConversionTable()
        {
            // Clear removes any leftover rows but keeps the schema, which the rows added below
            // rely on.
            m_DtVariablesConversion = VariablesJudgeUtility.GetVariablesConversionTable();
            m_DtVariablesConversion.Clear();
            // 前処理項目型テーブルから　Dictionary　で　テーブル名+項目名をキーに項目型のリストを核として作成しておく
            m_sameNameField = new Dictionary<string, List<DataRow>>();
            // 前処理判定結果テーブルから　変数名の　Dictionary を作成しておく
            m_dicVariable = new Dictionary<string, DataRow>();

            // The action type column, fetched once and used to choose how each action adds its
            // rows.
            DataColumn bindingAction = m_DataColumn[ConstNameMup.TableACTIONS + "_" + ConstNameMup.ColumnType];
            // 作成した前処理判定依存関係リスト Key  : ServerId + actionNo + rowNo + dataClassCode
            //                                                         Item1 : Action
            //                                                         Item2 : 命令のパラメータリスト、指定srのDataRow　の List
            //                                                         Item3 : 条件設定のDataRow のList
            //                                                         Item4 : 演算のDataRow　のList
            foreach (Tuple<DataRow, List<DataRow>, List<DataRow>, List<DataRow>> setting in m_desicionTable.Values)
            {
                // アクションの種類コードで処理を分岐させる

                DataRow drAction = setting.Item1;
                // Operation actions add one row per variable operand of their operations.
                // Procedure actions add parameter rows; with an empty Item2 the loop there simply
                // adds nothing. Every other action adds its condition rows and then its field
                // rows.
                ushort actionKind = ushort.Parse(drAction[bindingAction].ToString());
                // 処理は演算の場合しかないので、要素数がある場合のみ処理を実行
                if (VariablesJudgeUtility.ACTION_TYPE_CODE_OPERATION == actionKind)
                {
                    // 前処理判定結果テーブルに行を追加
                    // ・演算計算式項目に定数を指定した場合は要素数　０
                    if (0 < setting.Item4.Count)
                    {
                        // 演算の計算式はIDで管理されているため、名前を取得できない
                        AddVariableByOperation(drAction, setting.Item4);
                    }
                }
                else if (VariablesJudgeUtility.ACTION_TYPE_CODE_PROCEDURE == actionKind)
                {
                    //paramは一つも登録されていない場合を考慮する必要がなくなったため
                    AddVariableByDBComProcedure(drAction, setting.Item2);
                }
                else
                {
                    // 前処理判定結果テーブルに行を追加
                    if (0 < setting.Item3.Count)
                    {
                        // WHERE条件
                        AddVariableByCondition(drAction, setting.Item3);
                    }
                    // Condition rows and field rows of one action share job and action numbers but
                    // get different class codes, so both sets can number their rows from 0 without
                    // their keys clashing.
                    if (0 < setting.Item2.Count)
                    {
                        // 代入・問合せ
                        AddVariableByAllocationData(drAction, setting.Item2);
                    }
                }
            }
            // CreateVariableNameList が作成されていない場合は作成する

            VariablesJudgeUtility.CreateVariableNameList();

            //前処理項目型テーブルから　Dictionary　で　テーブル名+項目名をキーに項目型のリストを核として作成しておく
            // ユニーク名参照のためServerを付加
            var same = from tbl in m_DtAccessFieldType.AsEnumerable().Select(fieldType => new KeyDataPair<string, DataRow>(string.Format("{0}_{1}_{2}", fieldType[VariablesJudgeUtility.ColumnServerId].ToString(), fieldType[VariablesJudgeUtility.ColumnAccessFieldTableName].ToString(), fieldType[VariablesJudgeUtility.ColumnAccessFieldName].ToString()), fieldType))
                       group tbl by tbl.keyName into g
                       select g;
            // Example: a condition row with server "1", table "T" and field "F" is grouped under
            // "1_T_F", together with every other condition row on that server, table and field,
            // whichever action it comes from.
            foreach (var sameTbl in same)
            {
                String key = sameTbl.Key;
                List<DataRow> data = new List<DataRow>();
                foreach (var t in sameTbl)
                {
                    data.Add(t.data);
                }
                // Each group key is produced once by the grouping, so this Add cannot meet a
                // duplicate.
                m_sameNameField.Add(key, data);
            }
            // 前処理判定結果テーブルから　変数名の　Dictionary を作成しておく
            foreach (DataRow drConv in m_DtVariablesConversion.Rows)
            {
                // Rebuilds the lookup key from the stored cell text. It matches the key
                // SelectVariableConversionRow formats from ushort values because both print plain
                // decimal numbers; for example job 3, action 5, row 0 gives "3_5_0_" followed by
                // the class code.
                String strJobId = drConv[VariablesConversionAccessor.BindingPrevJobId].ToString();
                String strActionNo = drConv[VariablesConversionAccessor.BindingPrevActionNo].ToString();
                String strRowNo = drConv[VariablesConversionAccessor.BindingPrevRowNo].ToString();
                String strDataClassCode = drConv[VariablesConversionAccessor.BindingPrevDataClassCode].ToString();
                string key = string.Format("{0}_{1}_{2}_{3}", strJobId, strActionNo, strRowNo, strDataClassCode);

                // Add throws ArgumentException if two rows share all four parts. For example, a
                // procedure with two variable parameters named RETURN would give both row 0 and
                // the return class.
                m_dicVariable.Add(key, drConv);
            }
        }

        /// <summary>
        ///  前処理判定結果テーブルに演算の行を追加
        /// </summary>
        /// <param name="drAction">アクションの行データ</param>
        /// <param name="drOperationList">演算の行データリスト</param>
        private void AddVariableByOperation(DataRow drAction, List<DataRow> drOperationList)
        {
            // 前処理変数用名称対応テーブル管理番号
            ushort index = 0;

            // The action's job id and action number become part of the key of every row added for
            // it.
            DataColumn bindingActJobId = m_DataColumn[ConstNameMup.TableACTIONS + "_" + ConstNameMup.ColumnJobsId];
            DataColumn bindingActActionNo = m_DataColumn[ConstNameMup.TableACTIONS + "_" + ConstNameMup.ColumnActionsId];
            // ジョブID
            ushort jobId = ushort.Parse(drAction[bindingActJobId].ToString());
            // アクションNo
            ushort actionNo = ushort.Parse(drAction[bindingActActionNo].ToString());
            DataColumn bindingOpeActionId = m_DataColumn[ConstNameMup.TableOPERATIONS + "_" + ConstNameMup.ColumnActionsId];
            DataColumn bindingOpeOperator = m_DataColumn[ConstNameMup.TableOPERATIONS + "_" + ConstNameMup.ColumnOperator];
            DataColumn bindingOpeOCType = m_DataColumn[ConstNameMup.TableOPERATIONS + "_" + ConstNameMup.ColumnOCType];
            DataColumn bindingOpeOCVal = m_DataColumn[ConstNameMup.TableOPERATIONS + "_" + ConstNameMup.ColumnOCVal];
            DataColumn bindingOpeI1CType = m_DataColumn[ConstNameMup.TableOPERATIONS + "_" + ConstNameMup.ColumnI1CType];
            DataColumn bindingOpeI1CVal = m_DataColumn[ConstNameMup.TableOPERATIONS + "_" + ConstNameMup.ColumnI1CVal];
            DataColumn bindingOpeI2CType = m_DataColumn[ConstNameMup.TableOPERATIONS + "_" + ConstNameMup.ColumnI2CType];
            DataColumn bindingOpeI2CVal = m_DataColumn[ConstNameMup.TableOPERATIONS + "_" + ConstNameMup.ColumnI2CVal];
            // アクションを元に 演算行リストのデータをアクションの順番通りに取得して、前処理判定結果テーブルを作成


            foreach (DataRow drOperation in drOperationList)
            {
                // 演算の種類取得
                ushort operationKind = ushort.Parse(drOperation[bindingOpeOperator].ToString());


                // 演算の左辺
                if (VariablesJudgeUtility.TAG_CLASS_CODE_VARIABLE == ushort.Parse(drOperation[bindingOpeOCType].ToString()))
                {
                    // Output operand. Only operands whose class is the variable code get a row; no
                    // other operand class adds a row here.
                    DataRow dr = m_DtVariablesConversion.NewRow();
                    // The operand value is the variable name. The type starts as reserve with size
                    // 0 so that DecisionPrevDataTypeByOperation can fill it in.
                    dr[VariablesConversionAccessor.ColumnPrdalvoVelbleName] = drOperation[bindingOpeOCVal].ToString();
                    dr[VariablesConversionAccessor.ColumnPrevDataTypeCode] = VariablesJudgeUtility.DATA_TYPE_CODE_RESERVE;
                    dr[VariablesConversionAccessor.ColumnPrevStringSize] = 0;
                    dr[VariablesConversionAccessor.ColumnPrevJobId] = jobId;
                    dr[VariablesConversionAccessor.ColumnPrevActionNo] = actionNo;
                    dr[VariablesConversionAccessor.ColumnPrevDataClassCode] = VariablesJudgeUtility.DATA_CLASS_CODE_ASSIGN_TAG;
                    dr[VariablesConversionAccessor.ColumnPrevRowNo] = index;
                    dr[VariablesConversionAccessor.ColumnPostVariableTypeCode] = VariablesJudgeUtility.VARIABLE_TYPE_NONE;
                    dr[VariablesConversionAccessor.ColumnPostDataSize] = 0;
                    m_DtVariablesConversion.Rows.Add(dr);
                }
                // 演算の右辺

                // 第一項
                if (VariablesJudgeUtility.TAG_CLASS_CODE_VARIABLE == ushort.Parse(drOperation[bindingOpeI1CType].ToString()))
                {
                    // First input. For the mod operator the row gets a separate class code, which
                    // is why DecisionPrevDataTypeByOperation tries the plain code first and the
                    // mod code second.
                    DataRow dr = m_DtVariablesConversion.NewRow();
                    dr[VariablesConversionAccessor.ColumnPrdalvoVelbleName] = drOperation[bindingOpeI1CVal].ToString();
                    dr[VariablesConversionAccessor.ColumnPrevDataTypeCode] = VariablesJudgeUtility.DATA_TYPE_CODE_RESERVE;
                    dr[VariablesConversionAccessor.ColumnPrevStringSize] = 0;
                    dr[VariablesConversionAccessor.ColumnPrevJobId] = jobId;
                    dr[VariablesConversionAccessor.ColumnPrevActionNo] = actionNo;
                    dr[VariablesConversionAccessor.ColumnPrevDataClassCode] = VariablesJudgeUtility.DATA_CLASS_CODE_OPERATION_L_TAG;
                    // 演算の種類が剰余の場合
                    if (VariablesJudgeUtility.OPERATOR_CODE_MOD == operationKind)
                    {
                        dr[VariablesConversionAccessor.ColumnPrevDataClassCode] = VariablesJudgeUtility.DATA_CLASS_CODE_OPERATION_L_TAG_MOD;
                    }
                    dr[VariablesConversionAccessor.ColumnPrevRowNo] = index;
                    dr[VariablesConversionAccessor.ColumnPostVariableTypeCode] = VariablesJudgeUtility.VARIABLE_TYPE_NONE;
                    dr[VariablesConversionAccessor.ColumnPostDataSize] = 0;
                    m_DtVariablesConversion.Rows.Add(dr);
                }
                // 第二項
                if (VariablesJudgeUtility.TAG_CLASS_CODE_VARIABLE == ushort.Parse(drOperation[bindingOpeI2CType].ToString()))
                {
                    // Second input, under the right-hand class codes and the same mod rule. It is
                    // checked for every operator, even when the operation has no operator.
                    DataRow dr = m_DtVariablesConversion.NewRow();
                    dr[VariablesConversionAccessor.ColumnPrdalvoVelbleName] = drOperation[bindingOpeI2CVal].ToString();
                    dr[VariablesConversionAccessor.ColumnPrevDataTypeCode] = VariablesJudgeUtility.DATA_TYPE_CODE_RESERVE;
                    dr[VariablesConversionAccessor.ColumnPrevStringSize] = 0;
                    dr[VariablesConversionAccessor.ColumnPrevJobId] = jobId;
                    dr[VariablesConversionAccessor.ColumnPrevActionNo] = actionNo;
                    dr[VariablesConversionAccessor.ColumnPrevDataClassCode] = VariablesJudgeUtility.DATA_CLASS_CODE_OPERATION_R_TAG;
                    // 演算の種類が剰余の場合
                    if (VariablesJudgeUtility.OPERATOR_CODE_MOD == operationKind)
                    {
                        dr[VariablesConversionAccessor.ColumnPrevDataClassCode] = VariablesJudgeUtility.DATA_CLASS_CODE_OPERATION_R_TAG_MOD;
                    }
                    dr[VariablesConversionAccessor.ColumnPrevRowNo] = index;
                    dr[VariablesConversionAccessor.ColumnPostVariableTypeCode] = VariablesJudgeUtility.VARIABLE_TYPE_NONE;
                    dr[VariablesConversionAccessor.ColumnPostDataSize] = 0;
                    m_DtVariablesConversion.Rows.Add(dr);
                }
                // Advances for every operation row, whether or not it has variable operands, so a
                // row number is the operation's position in the action's list. For example, with a
                // first operation that has no variable operands and a second x = y * z, the rows
                // of x, y and z all get row number 1.
                ++index;
            }
        }
        /// <summary>
        /// 前処理判定結果テーブルのデータ型更新判定処理
        /// </summary>
        /// <param name="drAction">アクションの行データ</param>
        /// <param name="drOperationList">演算の行データリスト</param>
        /// <param name="mupProjectDataSet">MUPプロジェクト情報</param>
        /// <returns>true：オブジェクトが更新有かつ依存関係が存在する/false：更新無く依存関係無し</returns>
        private bool DecisionPrevDataTypeByOperation(DataRow drAction, List<DataRow> drOperationList, DataSet mupProjectDataSet)
        {
            // Becomes true when any result row of this action moves from reserve to a decided type
            // during this pass.
            bool bNeedProcess = false;
            // 前処理変数用名称対応テーブル管理番号
            ushort index = 0;

            // ジョブID
            ushort jobId = ushort.Parse(drAction[ConstNameMup.ColumnJobsId].ToString());
            // アクションNo
            ushort actionNo = ushort.Parse(drAction[ConstNameMup.ColumnActionsId].ToString());

            // データ型判定用下位関数に渡すパラメータ
            if (0 >= drOperationList.Count)
            {
                // With no operations there is nothing to decide; the caller already skips empty
                // lists.
                return bNeedProcess;
            }
            // Element rows are needed to type operands that point at a device tag element.
            DataTable elements = mupProjectDataSet.Tables[ConstNameMup.TableELEMENTS];
            DataColumn bindingOpeOperator = new DataColumn();
            DataColumn bindingOpeOCType = new DataColumn();
            DataColumn bindingOpeI1CType = new DataColumn();
            DataColumn bindingOpeI2CType = new DataColumn();
            // The list is known to be non-empty here, so the real operation columns always replace
            // the placeholder DataColumns above.
            if (0 < drOperationList.Count())
            {
                bindingOpeOperator = m_DataColumn[ConstNameMup.TableOPERATIONS + "_" + ConstNameMup.ColumnOperator];
                bindingOpeOCType = m_DataColumn[ConstNameMup.TableOPERATIONS + "_" + ConstNameMup.ColumnOCType];
                bindingOpeI1CType = m_DataColumn[ConstNameMup.TableOPERATIONS + "_" + ConstNameMup.ColumnI1CType];
                bindingOpeI2CType = m_DataColumn[ConstNameMup.TableOPERATIONS + "_" + ConstNameMup.ColumnI2CType];
            }
            foreach (DataRow drOperation in drOperationList)
            {
                ushort allocationStringSize;
                ushort operationLStringSize;
                ushort operationRStringSize;

                // One combined type for the whole operation, plus a size for each operand. All
                // three operand rows start from this same type before the operator adjusts them.
                ushort type = GetDataTypeByOperationRow(drOperation, elements, out allocationStringSize, out operationLStringSize, out operationRStringSize);
                ushort operationOperator = ushort.Parse(drOperation[bindingOpeOperator].ToString());

                ushort dataType = type;
                ushort lType = type;
                ushort rType = type;

                // Mod treats both inputs as DWORD. A string result for mod becomes reserve, which
                // can never pass the update check below, so the output row is left for later
                // passes or for OptimizePrevDataType.
                if (VariablesJudgeUtility.OPERATOR_CODE_MOD == operationOperator)
                {
                    lType = VariablesJudgeUtility.DATA_TYPE_CODE_DWORD;
                    rType = VariablesJudgeUtility.DATA_TYPE_CODE_DWORD;
                    if (VariablesJudgeUtility.DATA_TYPE_CODE_STRING == dataType)
                    {
                        dataType = VariablesJudgeUtility.DATA_TYPE_CODE_RESERVE;
                    }
                }
                else 
                {
                    // For a string result the output size comes from the inputs. For example, with
                    // ADD, input sizes 10 and 0 become 10 and 1, so the output size is 11. With no
                    // operator the output takes the first input's size, at least 1. Other
                    // operators keep the sizes GetDataTypeByOperationRow returned.
                    if (VariablesJudgeUtility.DATA_TYPE_CODE_STRING == type)
                    {
                        //数値でキャスト後、文字列連結
                        if (VariablesJudgeUtility.OPERATOR_CODE_ADD == operationOperator)
                        {
                            //戻り値 文字列あんるれ０を１ にする
                            if (operationLStringSize == 0)
                            {
                                ++operationLStringSize;
                            }
                            if (operationRStringSize == 0)
                            {
                                ++operationRStringSize;
                            }

                            // The sum is cast back to ushort; a size above STRING_SIZE_MAX is
                            // reduced to the maximum only when the output row is updated below.
                            allocationStringSize = (ushort)(operationLStringSize + operationRStringSize);
                        }
                        else if (VariablesJudgeUtility.OPERATOR_CODE_NONE == operationOperator)
                        {
                            //戻り値 文字列あんるれ０を１ にする
                            if (operationLStringSize == 0)
                            {
                                ++operationLStringSize;
                            }
                            allocationStringSize = operationLStringSize;
                        }
                    }
                }
                ////////////////////////////////////////////////////////////////////////////////////
                // 代入の項のデータ型判定
                if (VariablesJudgeUtility.TAG_CLASS_CODE_VARIABLE == ushort.Parse(drOperation[bindingOpeOCType].ToString()))
                {
                    // Output operand row, looked up under the assign code and then under the
                    // size-over code. A row exists for every variable operand, because
                    // AddVariableByOperation used the same operand test and the same row
                    // numbering.
                    DataRow execDr = SelectVariableConversionRow(jobId
                                                               , actionNo
                                                               , index
                                                               , VariablesJudgeUtility.DATA_CLASS_CODE_ASSIGN_TAG);
                    if (execDr == null)
                    {
                    execDr = SelectVariableConversionRow(jobId
                                                               , actionNo
                                                               , index
                                                               , VariablesJudgeUtility.DATA_CLASS_CODE_ASSIGN_TAG_SIZE_OVER);
                    }
                    // The unboxing cast requires the type cell to hold a boxed UInt16.
                    ushort originalDataType = (ushort)execDr[VariablesConversionAccessor.BindingPrevDataTypeCode];

                    //既に型決定されている項はのでは上書きしない
                    if ((VariablesJudgeUtility.DATA_TYPE_CODE_RESERVE == originalDataType)
                        && (originalDataType != dataType))
                    {
                        // Only a row that is still reserve and now gets a different, decided type
                        // is updated, so each row is written at most once across all passes. A
                        // size above STRING_SIZE_MAX marks the row with the size-over class and is
                        // cut down; for example, a size one above the maximum is stored as the
                        // maximum.
                        if (VariablesJudgeUtility.STRING_SIZE_MAX < allocationStringSize)
                        {
                            execDr[VariablesConversionAccessor.ColumnPrevDataClassCode] = VariablesJudgeUtility.DATA_CLASS_CODE_ASSIGN_TAG_SIZE_OVER;
                            allocationStringSize = VariablesJudgeUtility.STRING_SIZE_MAX;
                        }
                        execDr[VariablesConversionAccessor.ColumnPrevDataTypeCode] = dataType;
                        execDr[VariablesConversionAccessor.ColumnPrevStringSize] = allocationStringSize;
                        bNeedProcess = true;
                    }
                }
                ////////////////////////////////////////////////////////////////////////////////////
                // 演算の項のデータ型判定
                if (VariablesJudgeUtility.TAG_CLASS_CODE_VARIABLE == ushort.Parse(drOperation[bindingOpeI1CType].ToString()))
                {
                    // First input row. AddVariableByOperation stored it under the mod code when
                    // the operator was mod, so the plain code misses and the second lookup finds
                    // it.
                    DataRow execDr = SelectVariableConversionRow(jobId
                                                               , actionNo
                                                               , index
                                                               , VariablesJudgeUtility.DATA_CLASS_CODE_OPERATION_L_TAG);
                    if (execDr == null)
                    {
                        execDr = SelectVariableConversionRow(jobId
                                                                   , actionNo
                                                                   , index
                                                                   , VariablesJudgeUtility.DATA_CLASS_CODE_OPERATION_L_TAG_MOD);
                    }
                    ushort originalType = (ushort)execDr[VariablesConversionAccessor.BindingPrevDataTypeCode];
                    //既に型決定されている項はのでは上書きしない
                    if ((VariablesJudgeUtility.DATA_TYPE_CODE_RESERVE == originalType)
                        && (originalType != lType))
                    {
                        // lType is DWORD for mod and the combined type otherwise; the size written
                        // is the first input's.
                        execDr[VariablesConversionAccessor.ColumnPrevDataTypeCode] = lType;
                        execDr[VariablesConversionAccessor.ColumnPrevStringSize] = operationLStringSize;
                        bNeedProcess = true;
                    }
                }

                // 第２項あり
                if (VariablesJudgeUtility.TAG_CLASS_CODE_VARIABLE == ushort.Parse(drOperation[bindingOpeI2CType].ToString()))
                {
                    // Same rule for the second input, with rType and the second input's size.
                    DataRow execDr = SelectVariableConversionRow(jobId
                                                               , actionNo
                                                               , index
                                                               , VariablesJudgeUtility.DATA_CLASS_CODE_OPERATION_R_TAG);
                    if (execDr == null)
                    {
                        execDr = SelectVariableConversionRow(jobId
                                                                   , actionNo
                                                                   , index
                                                                   , VariablesJudgeUtility.DATA_CLASS_CODE_OPERATION_R_TAG_MOD);
                    }
                    ushort originalType = (ushort)execDr[VariablesConversionAccessor.BindingPrevDataTypeCode];
                    //既に型決定されている項はのでは上書きしない
                    if ((VariablesJudgeUtility.DATA_TYPE_CODE_RESERVE == originalType)
                        && (originalType != rType))
                    {
                        execDr[VariablesConversionAccessor.ColumnPrevDataTypeCode] = rType;
                        execDr[VariablesConversionAccessor.ColumnPrevStringSize] = operationRStringSize;
                        bNeedProcess = true;
                    }
                }
                // Must advance exactly like the counter in AddVariableByOperation, or the lookups
                // would hit another operation's rows or none.
                ++index;
            }
            return bNeedProcess;
        }
        /// <summary>
        /// 　演算行データでのデータ型取得
        /// </summary>
        /// <param name="drOperation">演算行</param>
        /// <param name="dtElement">要素テーブル</param>
        /// <param name="assignStringSize">演算行の文字代入項　文字サイズ</param>
        /// <param name="operationLStringSize">演算行の演算左辺項　文字サイズ</param>
        /// <param name="operationRStringSize">演算行の演算右辺項  文字サイズ</param>
        /// <returns></returns>
        private ushort GetDataTypeByOperationRow(DataRow drOperation, DataTable dtElement
                                               , out ushort assignStringSize, out ushort operationLStringSize, out ushort operationRStringSize)
        {
            // Each operand is judged on its own and the three results are then combined. All
            // outputs start at reserve and 0, so every path leaves them set.
            ushort returnDataType = VariablesJudgeUtility.DATA_TYPE_CODE_RESERVE;

            assignStringSize = 0;
            operationLStringSize = 0;
            operationRStringSize = 0;

            DataColumn bindingOpeOperator = m_DataColumn[ConstNameMup.TableOPERATIONS + "_" + ConstNameMup.ColumnOperator];
            DataColumn bindingOpeOCType = m_DataColumn[ConstNameMup.TableOPERATIONS + "_" + ConstNameMup.ColumnOCType];
            DataColumn bindingOpeOCVal = m_DataColumn[ConstNameMup.TableOPERATIONS + "_" + ConstNameMup.ColumnOCVal];
            DataColumn bindingOpeI1CType = m_DataColumn[ConstNameMup.TableOPERATIONS + "_" + ConstNameMup.ColumnI1CType];
            DataColumn bindingOpeI1CVal = m_DataColumn[ConstNameMup.TableOPERATIONS + "_" + ConstNameMup.ColumnI1CVal];
            DataColumn bindingOpeI2CType = m_DataColumn[ConstNameMup.TableOPERATIONS + "_" + ConstNameMup.ColumnI2CType];
            DataColumn bindingOpeI2CVal = m_DataColumn[ConstNameMup.TableOPERATIONS + "_" + ConstNameMup.ColumnI2CVal];
            DataColumn bindingOpeOTag = m_DataColumn[ConstNameMup.TableOPERATIONS + "_" + ConstNameMup.ColumnOTag];
            DataColumn bindingOpeOElm = m_DataColumn[ConstNameMup.TableOPERATIONS + "_" + ConstNameMup.ColumnOElm];
            DataColumn bindingOpeI1Tag = m_DataColumn[ConstNameMup.TableOPERATIONS + "_" + ConstNameMup.ColumnI1Tag];
            DataColumn bindingOpeI1Elm = m_DataColumn[ConstNameMup.TableOPERATIONS + "_" + ConstNameMup.ColumnI1Elm];
            DataColumn bindingOpeI2Tag = m_DataColumn[ConstNameMup.TableOPERATIONS + "_" + ConstNameMup.ColumnI2Tag];
            DataColumn bindingOpeI2Elm = m_DataColumn[ConstNameMup.TableOPERATIONS + "_" + ConstNameMup.ColumnI2Elm];
            // The element columns are fetched only when element rows exist. With no element rows
            // the placeholders stay, and an element operand then throws in First below.
            DataColumn bindingElmTagTagId = new DataColumn();
            DataColumn bindingElmTagElmId = new DataColumn();
            if (null != dtElement && 0 < dtElement.Rows.Count)
            {
                bindingElmTagTagId = m_DataColumn[ConstNameMup.TableELEMENTS + "_" + ConstNameMup.ColumnDEVICETAGS_Id];
                bindingElmTagElmId = m_DataColumn[ConstNameMup.TableELEMENTS + "_" + ConstNameMup.ColumnId];
            }

            // 演算の左辺
            //********* サイズの指定が無い項目は制限が2048bytesとなるが、現状は決め打ちの最大サイズで生成する *********
            ushort targetClass = ushort.Parse(drOperation[bindingOpeOCType].ToString());
            // Output operand. For an element, the element row matched by tag id and element id
            // replaces the raw value; First throws InvalidOperationException if none matches.
            object targetValue = drOperation[bindingOpeOCVal];
            if (VariablesJudgeUtility.TAG_CLASS_ELEMENT == targetClass)
            {
                ushort deviceTagId = ushort.Parse(drOperation[bindingOpeOTag].ToString());
                ushort elementId = ushort.Parse(drOperation[bindingOpeOElm].ToString());

                DataRow elementRow = (from element in dtElement.AsEnumerable()
                                      where deviceTagId == ushort.Parse(element[bindingElmTagTagId].ToString())
                                          && elementId == ushort.Parse(element[bindingElmTagElmId].ToString())
                                      select element).First();
                targetValue = elementRow;
            }
            // 文字列サイズは配列には不要
            ushort allocationType = VariablesJudgeUtility.GetDataTypeByTagValue(targetClass, targetValue, out assignStringSize);

            // 演算の右辺

            ushort operatorType = ushort.Parse(drOperation[bindingOpeOperator].ToString());
            // First input, judged the same way as the output.
            targetClass = ushort.Parse(drOperation[bindingOpeI1CType].ToString());
            targetValue = drOperation[bindingOpeI1CVal];
            if (VariablesJudgeUtility.TAG_CLASS_ELEMENT == targetClass)
            {
                ushort deviceTagId = ushort.Parse(drOperation[bindingOpeI1Tag].ToString());
                ushort elementId = ushort.Parse(drOperation[bindingOpeI1Elm].ToString());

                DataRow elementRow = (from element in dtElement.AsEnumerable()
                                      where deviceTagId == ushort.Parse(element[bindingElmTagTagId].ToString())
                                          && elementId == ushort.Parse(element[bindingElmTagElmId].ToString())
                                      select element).First();
                targetValue = elementRow;
            }
            // 文字列サイズは配列には不要
            ushort operationLType = VariablesJudgeUtility.GetDataTypeByTagValue(targetClass, targetValue, out operationLStringSize);

            // The second input is judged only when there is an operator; without one it stays
            // reserve with size 0.
            ushort operationRType = VariablesJudgeUtility.DATA_TYPE_CODE_RESERVE;
            if (VariablesJudgeUtility.OPERATOR_CODE_NONE != operatorType)
            {
                targetClass = ushort.Parse(drOperation[bindingOpeI2CType].ToString());
                targetValue = drOperation[bindingOpeI2CVal];
                if (VariablesJudgeUtility.TAG_CLASS_ELEMENT == targetClass)
                {
                    ushort deviceTagId = ushort.Parse(drOperation[bindingOpeI2Tag].ToString());
                    ushort elementId = ushort.Parse(drOperation[bindingOpeI2Elm].ToString());

                    DataRow elementRow = (from element in dtElement.AsEnumerable()
                                          where deviceTagId == ushort.Parse(element[bindingElmTagTagId].ToString())
                                              && elementId == ushort.Parse(element[bindingElmTagElmId].ToString())
                                          select element).First();
                    targetValue = elementRow;
                }
                // 文字列サイズは配列には不要
                operationRType = VariablesJudgeUtility.GetDataTypeByTagValue(targetClass, targetValue, out operationRStringSize);
            }

            // Names are used as a fallback only when all three operand types are reserve. Each
            // operand value is then looked up among same-named variables, including the second one
            // even when there is no operator. If any single operand was typed, the others stay
            // reserve and the combination decides.
            if ((VariablesJudgeUtility.DATA_TYPE_CODE_RESERVE == allocationType)
             && (VariablesJudgeUtility.DATA_TYPE_CODE_RESERVE == operationLType)
             && (VariablesJudgeUtility.DATA_TYPE_CODE_RESERVE == operationRType))
            {
                // 演算の左辺、代入、　右辺の情報が　system.aplconfig の情報で取得できなかった場合
                // 同名変数の型を　型不定のままで検索する

                // 代入の型決定
                string tagName = drOperation[bindingOpeOCVal].ToString();
                allocationType = GetDataTypeBySameNameVariable(tagName, out assignStringSize);
                // 演算 左辺の型決定
                tagName = drOperation[bindingOpeI1CVal].ToString();
                operationLType = GetDataTypeBySameNameVariable(tagName, out operationLStringSize);
                // 演算 右辺の型決定
                tagName = drOperation[bindingOpeI2CVal].ToString();
                operationRType = GetDataTypeBySameNameVariable(tagName, out operationRStringSize);
            }
            // それでも演算式の型が決定しない場合は型不定で生成する
            List<UInt16> types = new List<UInt16>();

            // Before combining, a string type is turned into a code that carries its size; for
            // example, a string of size 10 becomes DATA_TYPE_CODE_STRING_0 + 10. The list holds
            // output, first input and second input, in that order.
            if (VariablesJudgeUtility.DATA_TYPE_CODE_STRING == allocationType)
            {
                allocationType = (UInt16)(VariablesJudgeUtility.DATA_TYPE_CODE_STRING_0 + assignStringSize);
            }
            types.Add(allocationType);

            if (VariablesJudgeUtility.DATA_TYPE_CODE_STRING == operationLType)
            {
                operationLType = (UInt16)(VariablesJudgeUtility.DATA_TYPE_CODE_STRING_0 + operationLStringSize);
            }
            types.Add(operationLType);
            if (VariablesJudgeUtility.DATA_TYPE_CODE_STRING == operationRType)
            {
                operationRType = (UInt16)(VariablesJudgeUtility.DATA_TYPE_CODE_STRING_0 + operationRStringSize);
            }
            types.Add(operationRType);

            // GetDataTypeByCombination picks one type for the three codes and overwrites
            // assignStringSize with its own size.
            returnDataType = VariablesJudgeUtility.GetDataTypeByCombination(types, out assignStringSize);
            // A string result, whether plain or size-coded, is returned as the plain string code,
            // and every size of 0 is raised to 1 so callers never size a string at 0.
            if (VariablesJudgeUtility.DATA_TYPE_CODE_STRING == returnDataType
             || VariablesJudgeUtility.DATA_TYPE_CODE_STRING_0 == returnDataType)
            {
                //戻り値 文字列あんるれ０を１ にする
                if (0 == assignStringSize)
                {
                    assignStringSize = 1;
                }
                if (0 == operationLStringSize)
                {
                    operationLStringSize = 1;
                }
                if (0 == operationRStringSize)
                {
                    operationRStringSize = 1;
                }
                returnDataType = VariablesJudgeUtility.DATA_TYPE_CODE_STRING;        
            }

            return returnDataType;
        }

        /// <summary>
        /// 　
        /// 　同名変数名型判別
        /// </summary>
        ///   <param name="name">　変数名</param>
        ///   <param name="stringSize">　文字列サイズ</param>
        ///   <returns>　上記名称変数の型コード</returns>
        private ushort GetDataTypeBySameNameVariable(string name, out ushort stringSize)
        {
            // 戻り値初期化
            ushort dataType = VariablesJudgeUtility.DATA_TYPE_CODE_RESERVE;

            // 戻り値初期化
            stringSize = 0;

            // 候補の変数の型の配列の初期化
            // HashSet で重複は避ける
            HashSet<UInt16> candidates = new HashSet<UInt16>();

            // CreateVariableNameList は上位で実行
            Dictionary<string, List<DataRow>> sameNameVariableLists = VariablesJudgeUtility.GetSameNameVariableLists();
            // * 同名変数が存在し、アクセスするテーブルと項目を同じくし、ユニークなサーバを使う場合 -- 分割されているトランザクション全てに適用
            //   名称を指定し演算の型を判定する場合同名変数リストがあるかチェックを行う
            if (sameNameVariableLists.ContainsKey(name))
            {
                //アクセス項目の型制限は無いので、同名変数に　Undefined　以外の型が処理されていれば使用する
                foreach (DataRow drAccessFieldType in sameNameVariableLists[name])
                {
                    // Takes the first decided type in list order, together with its size. If every
                    // entry is reserve, the last entry's type and size come back. A name with no
                    // list gives reserve and 0. The lists come from CreateVariableNameList, which
                    // CreateVariablesConversionTable calls after adding its rows.
                    dataType = drAccessFieldType.Field<ushort>(VariablesConversionAccessor.BindingPrevDataTypeCode);
                    stringSize = drAccessFieldType.Field<ushort>(VariablesConversionAccessor.BindingPrevStringSize);

                    // 型決定した候補があれば終了
                    if (VariablesJudgeUtility.DATA_TYPE_CODE_RESERVE != dataType)
                    {
                        break;
                    }
                }
            }
            // Example: entries with types reserve, DWORD and string give DWORD, with the second
            // entry's string size.
            return dataType;
        }

        /// <summary>
        /// ConvertElement 要素定義生成
        /// </summary>
        /// <param name="drAction">アクションの行データ</param>
        /// <param name="drFieldList">パラメータデータリスト</param>
        private void AddVariableByDBComProcedure(DataRow drAction, List<DataRow> drFieldList)
        {
            // 前処理変数用名称対応テーブル管理番号
            ushort index = 0;

            DataColumn bindingActJobId = m_DataColumn[ConstNameMup.TableACTIONS + "_" + ConstNameMup.ColumnJobsId];
            DataColumn bindingActActionNo = m_DataColumn[ConstNameMup.TableACTIONS + "_" + ConstNameMup.ColumnActionsId];
            // ジョブID
            ushort jobId = ushort.Parse(drAction[bindingActJobId].ToString());
            // アクションNo
            ushort actionNo = ushort.Parse(drAction[bindingActActionNo].ToString());
            DataColumn bindingFldActionId = m_DataColumn[ConstNameMup.TableFIELDS + "_" + ConstNameMup.ColumnActionsId];
            DataColumn bindingFldField = m_DataColumn[ConstNameMup.TableFIELDS + "_" + ConstNameMup.ColumnField];
            DataColumn bindingFldClass = m_DataColumn[ConstNameMup.TableFIELDS + "_" + ConstNameMup.ColumnCtype];
            DataColumn bindingFldVal = m_DataColumn[ConstNameMup.TableFIELDS + "_" + ConstNameMup.ColumnCval];

            foreach (DataRow drField in drFieldList)
            {

                //db_com_procedure_change パラメータDataRow
                string strParamName = drField[bindingFldField].ToString();

                // The type and size depend only on the parameter name through GetParamDataType.
                // They are computed for every field, even when no row is added.
                ushort arraySize = 0;

                //型コード:引数には制限がある場合があるので、一旦データサイズ付きの名称にマッピング、指定が無い場合 2048Byte * 1(先頭1バイト種別) ;
                ushort paramDataType = VariablesJudgeUtility.GetParamDataType(strParamName, out arraySize);

                // タグクラスが変数の場合のみ変数用名称対応テーブル生成
                if (VariablesJudgeUtility.TAG_CLASS_CODE_VARIABLE == ushort.Parse(drField[bindingFldClass].ToString()))
                {
                    // Procedure rows get their type now instead of reserve. The decision passes do
                    // nothing for procedure actions, so only OptimizePrevDataType can still change
                    // this row, and only if the type here is reserve.
                    DataRow dr = m_DtVariablesConversion.NewRow();
                    dr[VariablesConversionAccessor.ColumnPrdalvoVelbleName] = drField[bindingFldVal].ToString();
                    dr[VariablesConversionAccessor.ColumnPrevDataTypeCode] = paramDataType;
                    dr[VariablesConversionAccessor.ColumnPrevStringSize] = arraySize;
                    dr[VariablesConversionAccessor.ColumnPrevJobId] = jobId;
                    dr[VariablesConversionAccessor.ColumnPrevActionNo] = actionNo;

                    // The name is compared by value. RETURN is keyed with row 0 and the return
                    // class; every other parameter is keyed with its position in the list.
                    if ("RETURN" == strParamName)
                    {
                        dr[VariablesConversionAccessor.ColumnPrevDataClassCode] = VariablesJudgeUtility.DATA_CLASS_CODE_RETURN;
                        // 戻り値の場合は　行ナンバーが無い
                        dr[VariablesConversionAccessor.ColumnPrevRowNo] = 0;
                    }
                    else
                    {
                        dr[VariablesConversionAccessor.ColumnPrevDataClassCode] = VariablesJudgeUtility.DATA_CLASS_CODE_PARAM;
                        dr[VariablesConversionAccessor.ColumnPrevRowNo] = index;
                    }
                    dr[VariablesConversionAccessor.ColumnPostVariableTypeCode] = VariablesJudgeUtility.VARIABLE_TYPE_NONE;
                    dr[VariablesConversionAccessor.ColumnPostDataSize] = 0;
                    m_DtVariablesConversion.Rows.Add(dr);
                }
                // Counts every field, including RETURN and non-variable ones; for example, fields
                // [A, RETURN, B] give B row number 2.
                ++index;
            }
        }

        /// <summary>
        /// 前処理変数用名称対応テーブル生成
        /// </summary>
        /// <param name="drAction">アクションの行データ</param>
        /// <param name="drConditionList">WHERE条件の行データリスト</param>
        private void AddVariableByCondition(DataRow drAction, List<DataRow> drConditionList)
        {

            // 前処理変数用名称対応テーブル管理番号
            ushort index = 0;
            // The caller already skips empty lists; this return also avoids the column lookups
            // below.
            if (0 >= drConditionList.Count)
            {
                return;
            }

            DataColumn bindingActJobId = m_DataColumn[ConstNameMup.TableACTIONS + "_" + ConstNameMup.ColumnJobsId];
            DataColumn bindingActActionNo = m_DataColumn[ConstNameMup.TableACTIONS + "_" + ConstNameMup.ColumnActionsId];
            // ジョブID
            ushort jobId = ushort.Parse(drAction[bindingActJobId].ToString());
            // アクションNo
            ushort actionNo = ushort.Parse(drAction[bindingActActionNo].ToString());

            DataColumn bindingWheActionId = m_DataColumn[ConstNameMup.TableCONDITIONS_Where + "_" + ConstNameMup.ColumnActionsId];
            DataColumn bindingWheClass = m_DataColumn[ConstNameMup.TableCONDITIONS_Where + "_" + ConstNameMup.ColumnCtype];
            DataColumn bindingWheVal = m_DataColumn[ConstNameMup.TableCONDITIONS_Where + "_" + ConstNameMup.ColumnCval];
            foreach (DataRow drWhere in drConditionList)
            {
                // タグクラスが変数の場合のみ変数用名称対応テーブル生成
                if (VariablesJudgeUtility.TAG_CLASS_CODE_VARIABLE == ushort.Parse(drWhere[bindingWheClass].ToString()))
                {
                    // Only variable operands get a row, but the index counts every condition, so
                    // row numbers equal positions. DecisionPrevDataTypeByCondition counts the same
                    // way.
                    string strName = drWhere[bindingWheVal].ToString();
                    DataRow dr = m_DtVariablesConversion.NewRow();
                    dr[VariablesConversionAccessor.ColumnPrdalvoVelbleName] = strName;
                    dr[VariablesConversionAccessor.ColumnPrevDataTypeCode] = VariablesJudgeUtility.DATA_TYPE_CODE_RESERVE;
                    dr[VariablesConversionAccessor.ColumnPrevStringSize] = 0;
                    dr[VariablesConversionAccessor.ColumnPrevJobId] = jobId;
                    dr[VariablesConversionAccessor.ColumnPrevActionNo] = actionNo;
                    // Condition rows start at reserve with size 0 and get their type from
                    // DecisionPrevDataTypeByCondition.
                    dr[VariablesConversionAccessor.ColumnPrevDataClassCode] = VariablesJudgeUtility.DATA_CLASS_CODE_CONDITION;
                    dr[VariablesConversionAccessor.ColumnPrevRowNo] = index;
                    dr[VariablesConversionAccessor.ColumnPostVariableTypeCode] = VariablesJudgeUtility.VARIABLE_TYPE_NONE;
                    dr[VariablesConversionAccessor.ColumnPostDataSize] = 0;
                    m_DtVariablesConversion.Rows.Add(dr);
                }
                ++index;
            }
        }
        /// <summary>
        /// WHERE条件の変数用名称対応テーブルのデータ型判定処理
        /// </summary>
        /// <param name="drAction">アクションの行データ</param>
        /// <param name="drConditionList">WHERE条件の行データリスト</param>
        /// <returns>true：オブジェクトが更新有かつ依存関係が存在する/false：更新無く依存関係無し</returns>
        private bool DecisionPrevDataTypeByCondition(DataRow drAction, List<DataRow> drConditionList)
        {
            // True when any condition row of this action moves from reserve to a decided type
            // during this pass.
            bool bNeedProcess = false;
            // 前処理変数用名称対応テーブル管理番号
            ushort index = 0;

            // ジョブID
            ushort jobId = ushort.Parse(drAction[ConstNameMup.ColumnJobsId].ToString());
            // アクションNo
            ushort actionNo = ushort.Parse(drAction[ConstNameMup.ColumnActionsId].ToString());

            // データ型判定用下位関数に渡すパラメータ
            DataColumn bindingActTable = new DataColumn();
            DataColumn bindingWheClass = new DataColumn();
            DataColumn bindingWheField = new DataColumn();
            DataColumn bindingWheVal = new DataColumn();
            DataColumn bindingActDb = new DataColumn();
            // Always true when reached from the caller. The placeholder columns above matter only
            // for an empty list, and then the loop does not run.
            if (0 < drConditionList.Count())
            {
                bindingActTable = m_DataColumn[ConstNameMup.TableACTIONS + "_" + ConstNameMup.ColumnTable];
                bindingWheClass = m_DataColumn[ConstNameMup.TableCONDITIONS_Where + "_" + ConstNameMup.ColumnCtype];
                bindingWheField = m_DataColumn[ConstNameMup.TableCONDITIONS_Where + "_" + ConstNameMup.ColumnField];
                bindingWheVal = m_DataColumn[ConstNameMup.TableCONDITIONS_Where + "_" + ConstNameMup.ColumnCval];
                bindingActDb = m_DataColumn[ConstNameMup.TableACTIONS + "_" + ConstNameMup.ColumnDb];
            }



            foreach (DataRow drWhere in drConditionList)
            {
                // タグクラスが変数の場合のみ変数用名称対応テーブル生成
                if (VariablesJudgeUtility.TAG_CLASS_CODE_VARIABLE == ushort.Parse(drWhere[bindingWheClass].ToString()))
                {
                    // データ型判定用下位関数に渡すパラメータ取得
                    string tableName = drAction[bindingActTable].ToString();
                    // Table and server come from the action, the field and the variable name from
                    // the condition, matching how m_DtAccessFieldType was filled.
                    string fieldName = drWhere[bindingWheField].ToString();
                    string tagName = drWhere[bindingWheVal].ToString();
                    string serverId = drAction[bindingActDb].ToString();

                    List<DataRow> ConvdrList = new List<DataRow>();
                    // Same key format as m_sameNameField. For example, server "1", table "T" and
                    // field "F" give "1_T_F", so values compared with F in conditions of any
                    // action on that server and table become type candidates for this variable.
                    string key = string.Format("{0}_{1}_{2}", serverId, tableName, fieldName);
                    // 配列の数に幅があるのは、ソフトの対応バージョンによる
                    if (m_sameNameField.ContainsKey(key))
                    {
                        // No matching key leaves an empty candidate list for GetFieldType.
                        ConvdrList = m_sameNameField[key];
                    }
                    // 型候補の配列を取得して型を判定するが、候補に不定がある場合は、同名変数から判定する
                    ushort allocationStringSize = 0;
                    // GetFieldType judges the candidates. Only when it gives reserve is the
                    // variable name tried among same-named variables.
                    ushort dataType = VariablesJudgeUtility.GetFieldType(ConvdrList.ToArray(), out allocationStringSize);
                    if (VariablesJudgeUtility.DATA_TYPE_CODE_RESERVE == dataType)
                    {
                        dataType = GetDataTypeBySameNameVariable(tagName, out allocationStringSize);
                    }

                    // 前処理判定結果テーブルからデータ取得
                    DataRow dr = SelectVariableConversionRow(jobId
                                                              , actionNo
                                                              , index
                                                              , VariablesJudgeUtility.DATA_CLASS_CODE_CONDITION);

                    // Only a row still at reserve is updated, and only with a decided type; this
                    // is what lets the caller's loop end.
                    ushort originalVariableType = (ushort)dr[VariablesConversionAccessor.BindingPrevDataTypeCode];
                    if ((VariablesJudgeUtility.DATA_TYPE_CODE_RESERVE == originalVariableType)
                     && (VariablesJudgeUtility.DATA_TYPE_CODE_RESERVE != dataType))
                    {
                        dr[VariablesConversionAccessor.ColumnPrevDataTypeCode] = dataType;
                        dr[VariablesConversionAccessor.ColumnPrevStringSize] = allocationStringSize;
                        bNeedProcess = true;
                    }
                }
                // Counts every condition so the numbering matches AddVariableByCondition.
                ++index;
            }
            return bNeedProcess;
        }

        /// <summary>
        /// 前処理変数用名称対応テーブル生成
        /// </summary>
        /// <param name="drAction">アクションの行データ</param>
        /// <param name="drFieldList">代入・問合せの行データリスト</param>
        private void AddVariableByAllocationData(DataRow drAction, List<DataRow> drFieldList)
        {

            // 前処理変数用名称対応テーブル管理番号
            ushort index = 0;

            DataColumn bindingActJobId = m_DataColumn[ConstNameMup.TableACTIONS + "_" + ConstNameMup.ColumnJobsId];
            DataColumn bindingActActionNo = m_DataColumn[ConstNameMup.TableACTIONS + "_" + ConstNameMup.ColumnActionsId];
            // ジョブID
            ushort jobId = ushort.Parse(drAction[bindingActJobId].ToString());
            // アクションNo
            ushort actionNo = ushort.Parse(drAction[bindingActActionNo].ToString());
            DataColumn bindingFldActionId = m_DataColumn[ConstNameMup.TableFIELDS + "_" + ConstNameMup.ColumnActionsId];
            DataColumn bindingFldField = m_DataColumn[ConstNameMup.TableFIELDS + "_" + ConstNameMup.ColumnField];
            DataColumn bindingFldClass = m_DataColumn[ConstNameMup.TableFIELDS + "_" + ConstNameMup.ColumnCtype];
            DataColumn bindingFldVal = m_DataColumn[ConstNameMup.TableFIELDS + "_" + ConstNameMup.ColumnCval];

            foreach (DataRow drField in drFieldList)
            {
                // タグクラスが変数の場合のみ変数用名称対応テーブル生成
                if (VariablesJudgeUtility.TAG_CLASS_CODE_VARIABLE == ushort.Parse(drField[bindingFldClass].ToString()))
                {
                    // Same pattern as AddVariableByCondition but with the allocation class code,
                    // so a field row and a condition row of one action may share a row number.
                    string strName = drField[bindingFldVal].ToString();
                    DataRow dr = m_DtVariablesConversion.NewRow();
                    dr[VariablesConversionAccessor.ColumnPrdalvoVelbleName] = strName;
                    dr[VariablesConversionAccessor.ColumnPrevDataTypeCode] = VariablesJudgeUtility.DATA_TYPE_CODE_RESERVE;
                    dr[VariablesConversionAccessor.ColumnPrevStringSize] = 0;
                    dr[VariablesConversionAccessor.ColumnPrevJobId] = jobId;
                    dr[VariablesConversionAccessor.ColumnPrevActionNo] = actionNo;
                    dr[VariablesConversionAccessor.ColumnPrevDataClassCode] = VariablesJudgeUtility.DATA_CLASS_CODE_ALLOCATION;
                    dr[VariablesConversionAccessor.ColumnPrevRowNo] = index;
                    dr[VariablesConversionAccessor.ColumnPostVariableTypeCode] = VariablesJudgeUtility.VARIABLE_TYPE_NONE;
                    dr[VariablesConversionAccessor.ColumnPostDataSize] = 0;
                    m_DtVariablesConversion.Rows.Add(dr);
                }
                // Counts every field row so the numbering matches
                // DecisionPrevDataTypeByAllocationData.
                ++index;
            }
        }
        /// <summary>
        /// 代入・問合せの変数用名称対応テーブルのデータ型判定処理
        /// </summary>
        /// <param name="drAction">アクションの行データ</param>
        /// <param name="drFieldList">代入・問合せの行データリスト</param>
        /// <returns>true：オブジェクトが更新有かつ依存関係が存在する/false：更新無く依存関係無し</returns>
        private bool DecisionPrevDataTypeByAllocationData(DataRow drAction, List<DataRow> drFieldList)
        {
            bool bNeedProcess = false;
            // 前処理変数用名称対応テーブル管理番号
            ushort index = 0;

            // ジョブID
            ushort jobId = ushort.Parse(drAction[ConstNameMup.ColumnJobsId].ToString());
            // アクションNo
            ushort actionNo = ushort.Parse(drAction[ConstNameMup.ColumnActionsId].ToString());

            // データ型判定用下位関数に渡すパラメータ
            DataColumn bindingActTable = new DataColumn();
            DataColumn bindingFldField = new DataColumn();
            DataColumn bindingFldClass = new DataColumn();
            DataColumn bindingFldVal = new DataColumn();
            DataColumn bindingActDb = new DataColumn();
            // Always true when reached from the caller, so the real columns replace the
            // placeholders.
            if (0 < drFieldList.Count())
            {
                bindingActTable = m_DataColumn[ConstNameMup.TableACTIONS + "_" + ConstNameMup.ColumnTable];
                bindingFldClass = m_DataColumn[ConstNameMup.TableFIELDS + "_" + ConstNameMup.ColumnCtype];
                bindingFldField = m_DataColumn[ConstNameMup.TableFIELDS + "_" + ConstNameMup.ColumnField];
                bindingFldVal = m_DataColumn[ConstNameMup.TableFIELDS + "_" + ConstNameMup.ColumnCval];
                bindingActDb = m_DataColumn[ConstNameMup.TableACTIONS + "_" + ConstNameMup.ColumnDb];
            }

            foreach (DataRow drField in drFieldList)
            {
                // タグクラスが変数の場合のみ変数用名称対応テーブル生成
                if (VariablesJudgeUtility.TAG_CLASS_CODE_VARIABLE == ushort.Parse(drField[bindingFldClass].ToString()))
                {
                    // データ型判定用下位関数に渡すパラメータ取得
                    string tableName = drAction[bindingActTable].ToString();
                    string fieldName = drField[bindingFldField].ToString();
                    string tagName = drField[bindingFldVal].ToString();
                    string serverId = drAction[bindingActDb].ToString();

                    List<DataRow> ConvdrList = new List<DataRow>();
                    // ユニーク名参照のためServerを付加
                    string key = string.Format("{0}_{1}_{2}", serverId, tableName, fieldName);
                    if (m_sameNameField.ContainsKey(key))
                    {
                        ConvdrList = m_sameNameField[key];
                    }
                    // 型候補の配列を取得して型を判定するが、候補に不定がある場合は、同名変数から判定する
                    ushort allocationStringSize = 0;
                    // Same order as for conditions: field candidates first, then same-named
                    // variables.
                    ushort dataType = VariablesJudgeUtility.GetFieldType(ConvdrList.ToArray(), out allocationStringSize);
                    if (VariablesJudgeUtility.DATA_TYPE_CODE_RESERVE == dataType)
                    {
                        dataType = GetDataTypeBySameNameVariable(tagName, out allocationStringSize);
                    }

                    // 前処理判定結果テーブルからデータ取得
                    DataRow dr = SelectVariableConversionRow(jobId
                                                              , actionNo
                                                              , index
                                                              , VariablesJudgeUtility.DATA_CLASS_CODE_ALLOCATION);

                    // Same update rule as for conditions: only rows still at reserve are changed,
                    // and only with a decided type.
                    ushort originalVariableType = (ushort)dr[VariablesConversionAccessor.BindingPrevDataTypeCode];
                    if ((VariablesJudgeUtility.DATA_TYPE_CODE_RESERVE == originalVariableType)
                     && (VariablesJudgeUtility.DATA_TYPE_CODE_RESERVE != dataType))
                    {
                        dr[VariablesConversionAccessor.BindingPrevDataTypeCode] = dataType;
                        dr[VariablesConversionAccessor.BindingPrevStringSize] = allocationStringSize;
                        bNeedProcess = true;
                    }
                }
                ++index;
            }
            return bNeedProcess;
        }

        /// <summary>
        /// 前処理依存関係判定テーブル生成
        /// </summary>
        /// <param name="mupProjectData">MUPプロジェクト情報</param>
        /// <return>生成した前処理依存関係判定テーブル</return>
        /// <remarks>オーバーフロー予防のため、判定対象はジョブ開始から256代入行ないし8条件行対象とする。</remarks>
        private void CreateDesicionPrevTabale(DataSet mupProjectData)
        {
            // A new map on each call. It is keyed by action id, so Add throws ArgumentException if
            // two action rows share an id.
            m_desicionTable = new Dictionary<UInt32, Tuple<DataRow, List<DataRow>, List<DataRow>, List<DataRow>>>();

            // アクションデータテーブルから行を取り出す
            DataTable dtActions = mupProjectData.Tables[ConstNameMup.TableACTIONS];

            // 演算データテーブル
            DataTable dtOperations = mupProjectData.Tables[ConstNameMup.TableOPERATIONS];
            // Missing optional tables are replaced by empty ones so the queries below find
            // nothing. Their column lookups then return null, which is never used because no row
            // is enumerated. The actions table has no such fallback and must exist.
            dtOperations = null == dtOperations ? new DataTable() : dtOperations;
            // 項目データテーブル
            DataTable dtFields = mupProjectData.Tables[ConstNameMup.TableFIELDS];
            dtFields = null == dtFields ? new DataTable() : dtFields;
            // 条件データテーブル
            DataTable dtWheres = mupProjectData.Tables[ConstNameMup.TableACONDITIONS];
            dtWheres = null == dtWheres ? new DataTable() : dtWheres;

            DataColumn bindingActActionId = dtActions.Columns[ConstNameMup.ColumnActionsId];
            DataColumn bindingActClass = dtActions.Columns[ConstNameMup.ColumnType];
            DataColumn bindingFldActionId = dtFields.Columns[ConstNameMup.ColumnActionsId];
            DataColumn bindingWheActionId = dtWheres.Columns[ConstNameMup.ColumnActionsId];
            DataColumn bindingOpeActionId = dtOperations.Columns[ConstNameMup.ColumnActionsId];

            foreach (DataRow action in dtActions.Rows)
            {
                // Child rows are matched to the action by comparing ids as text, while the map key
                // uses the parsed number.
                ushort actionId = ushort.Parse(action[bindingActActionId].ToString());
                ushort actionClass = ushort.Parse(action[bindingActClass].ToString());
                // 項目、条件データを初期化
                List<DataRow> queryFields = new List<DataRow>();
                List<DataRow> wheres = new List<DataRow>();
                List<DataRow> operations = new List<DataRow>();

                // Non-operation actions collect field and condition rows; operation actions
                // collect only operation rows. The remaining lists stay empty, and each handler
                // checks Count before using them.
                if (ConstNameMup.OPERATION != actionClass)
                {
                    // データベース（テーブル・項目）：クエリのFIELDS テーブルから取得
                    // セーブには　ExecClassify が無い
                    var selectedFields = dtFields.AsEnumerable()
                                                                    .Where(field => action[bindingActActionId].ToString() == field[bindingFldActionId].ToString())
                                                   ;

                    // Take keeps the first 256 matching rows in table order and drops the rest.
                    // Conditions are cut at 8 and operations at 20 in the same way.
                    queryFields = (from queryField in selectedFields
                                   select queryField).Take(256).ToList();
                    // データベース（テーブル・項目）：条件のWHERESテーブルから取得
                    var selectedWheres = dtWheres.AsEnumerable()
                                                                    .Where(condition => action[bindingActActionId].ToString() == condition[bindingWheActionId].ToString())
                                                  ;

                    wheres = (from condition in selectedWheres
                              select condition).Take(8).ToList();
                }
                else
                {
                    // 演算に置いて単項演算はノータグ、その他はトランザクションルールエラー判定済
                    // 設定可能な演算は最大20個判定用下位関数で制限を行っている
                    var selectedOperations = dtOperations.AsEnumerable()
                                                                    .Where(operation => action[bindingActActionId].ToString() == operation[bindingOpeActionId].ToString())
                                                   ;

                    operations = (from operation in selectedOperations
                                  select operation).Take(20).ToList();
                }
                Tuple<DataRow, List<DataRow>, List<DataRow>, List<DataRow>> setting
                    = new Tuple<DataRow, List<DataRow>, List<DataRow>, List<DataRow>>(action, queryFields, wheres, operations);
                m_desicionTable.Add(actionId, setting);
            }
        }
        /// <summary>
        /// 前処理判定結果テーブルのデータ型更新実行
        /// </summary>
        /// <param name="mupProjectData">MUPプロジェクト情報</param>
        /// <returns>true：オブジェクトが更新有かつ依存関係が存在する/false：更新無く依存関係無し</returns>
        private bool DesicionPrevDataTypes(DataSet mupProjectData)
        {
            // One pass over every action. The |= operator on bool always evaluates its right side,
            // so every handler runs even after an earlier one returned true.
            bool bUpdate = false;
            foreach (Tuple<DataRow, List<DataRow>, List<DataRow>, List<DataRow>> setting in m_desicionTable.Values)
            {
                DataRow drAction = setting.Item1;
                // Reads the action type by column name. The branches mirror
                // CreateVariablesConversionTable, so each handler finds the rows that its branch
                // created there.
                ushort actionKind = ushort.Parse(drAction[ConstNameMup.ColumnType].ToString());
                if (VariablesJudgeUtility.ACTION_TYPE_CODE_OPERATION == actionKind)
                {
                    // 処理は演算の場合
                    // ・演算計算式項目に定数を指定した場合は要素数　０
                    if (0 < setting.Item4.Count)
                    {
                        bUpdate |= DecisionPrevDataTypeByOperation(drAction, setting.Item4, mupProjectData);
                    }
                }
                else if (VariablesJudgeUtility.ACTION_TYPE_CODE_PROCEDURE == actionKind)
                {
                    //db_com_procedure_change:Param
                }
                else
                {
                    // 処理はWHERE条件、代入・問合せの場合
                    if (0 < setting.Item3.Count)
                    {
                        // WHERE条件
                        bUpdate |= DecisionPrevDataTypeByCondition(drAction, setting.Item3);
                    }
                    if (0 < setting.Item2.Count)
                    {
                        // 代入・問合せ
                        bUpdate |= DecisionPrevDataTypeByAllocationData(drAction, setting.Item2);
                    }
                }
            }
            // 更新有

            return bUpdate;
        }

        /// <summary>
        /// 前処理データ型編集。
        /// </summary>
        /// <remarks>
        /// 前段までの処理で、判定結果が型不定(TYPE_UNDEFINDED)となるものがあれば、
        /// double型に設定する
        /// </remarks>
        private void OptimizePrevDataType()
        {
            // Matches rows of any class still at reserve after the loop, including procedure rows
            // whose parameter type came back as reserve.
            var drList = from variable in m_DtVariablesConversion.AsEnumerable()
                         where VariablesJudgeUtility.DATA_TYPE_CODE_RESERVE == (UInt16)variable[VariablesConversionAccessor.ColumnPrevDataTypeCode]
                         select variable;

            // The matches are collected before any row is written, so the set being changed is
            // fixed first.
            List<DataRow> vars = drList.ToList();
            foreach (DataRow v in vars)
            {
                // Only the type is set; the string size stays as it was.
                v[VariablesConversionAccessor.ColumnPrevDataTypeCode] = VariablesJudgeUtility.DATA_TYPE_CODE_DOUBLE;
            }
        }

        /// <summary>
        /// 前処理判定結果テーブル検索
        /// </summary>
        /// <param name="jobId">MUPジョブID</param>
        /// <param name="actionNo">MUPジョブのアクション番号</param>
        /// <param name="rowNo">行ナンバー</param>
        /// <param name="dataClassCode">データ種別コード</param>
        /// <returns>該当する前処理判定結果テーブルの行</returns>
        private DataRow SelectVariableConversionRow(ushort jobId,
                                        ushort actionNo,
                                        ushort rowNo,
                                        ushort dataClassCode)
        {
            // Example: job 3, action 5, row 0 give "3_5_0_" followed by the class code. The format
            // must stay the same as the one used when m_dicVariable was filled.
            string key = string.Format("{0}_{1}_{2}_{3}", jobId, actionNo, rowNo, dataClassCode);
            if (m_dicVariable.ContainsKey(key))
            {
                return m_dicVariable[key];
            }
            else
            {
                // Null means no row has that key. The operation decision then tries its second
                // class code. The condition and allocation decisions rely on the row existing,
                // which holds because their Add methods used the same test and numbering.
                return null;
            }
        }
        #endregion
    }
}
