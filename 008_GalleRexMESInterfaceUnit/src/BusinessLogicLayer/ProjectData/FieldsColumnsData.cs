/*
 * Wraps one record of the FLD table and exposes its columns as typed properties that read and
 * write the underlying DataRow. It links the record to its owning table's AccessTablesColumnsData.
 * Most rules here depend on that link: the table type decides which checks apply, and the DB
 * server kind decides which DB types are rejected or rewritten. CheckCompatibilityAndCorrectData
 * rewrites incompatible types, and OptimaizeData clears settings that cannot apply. CheckValidity
 * runs the per-field checks in a fixed short-circuit order, and CheckRelevance repeats the
 * table-dependent ones. Each check records errors in the shared m_errorInfo and reports success by
 * whether it added any.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// テーブル【FLD】のデータ操作クラス
    /// </summary>
    /// <remarks>プロジェクトデータのテーブル情報[FLD]を操作するクラスです。</remarks>
    class FieldsColumnsData : ColumnsData
    {
        /// <summary>参照用のアクセステーブル用データ</summary>
        private AccessTablesColumnsData m_accessTablesData = null;

        /// <summary>初期値情報</summary>
        private DataSelectControl m_defaultDataSelect = null;

        /// <summary>
        /// 参照用のアクセステーブル用データ
        /// </summary>
        public AccessTablesColumnsData AccessTablesData
        {
            // Links the field to its owning table. The DataRow constructor does not set it, so it
            // must be assigned before any method that reads the table type or DB server. Replacing
            // it changes the result of every such check on this field.
            set { m_accessTablesData = value; }
            get { return m_accessTablesData; }
        }

        /// <summary>
        /// テーブルID
        /// </summary>
        public ushort TableId
        {
            // Each setter writes straight into the wrapped DataRow by column name, and each getter
            // converts the stored value through the base ToUInt16 or ToString helpers. These
            // properties therefore hold no state of their own.
            set { m_row[TBL_.TBL_ID_NAME] = value; }
            get { return ToUInt16(m_row[TBL_.TBL_ID_NAME]); }
        }

        /// <summary>
        /// フィールドID
        /// </summary>
        public ushort FieldId
        {
            set { m_row[FLD_.FLD_ID_NAME] = value; }
            get { return ToUInt16(m_row[FLD_.FLD_ID_NAME]); }
        }

        /// <summary>
        /// フィールド名
        /// </summary>
        public string FieldName
        {
            set { m_row[FLD_.FLD_NM_NAME] = value; }
            get { return ToString(m_row[FLD_.FLD_NM_NAME]); }
        }

        /// <summary>
        /// フィールド名[DB]
        /// </summary>
        public string DbFieldName
        {
            set { m_row[FLD_.DB_FLD_NM_NAME] = value; }
            get { return ToString(m_row[FLD_.DB_FLD_NM_NAME]); }
        }

        /// <summary>
        /// データタイプコード[DB]
        /// </summary>
        public ushort DbDataTypeCode
        {
            set { m_row[FLD_.DB_DT_TYP_CD_NAME] = value; }
            get { return ToUInt16(m_row[FLD_.DB_DT_TYP_CD_NAME]); }
        }

        /// <summary>
        /// 精度保持フラグ
        /// </summary>
        public ushort AccuracyKeepFlg
        {
            set { m_row[FLD_.ACRCY_KP_FG_NAME] = value; }
            get { return ToUInt16(m_row[FLD_.ACRCY_KP_FG_NAME]); }
        }

        /// <summary>
        /// 初期値フラグ
        /// </summary>
        public ushort DefaultValueFlg
        {
            set { m_row[FLD_.DFLT_VL_FG_NAME] = value; }
            get { return ToUInt16(m_row[FLD_.DFLT_VL_FG_NAME]); }
        }

        /// <summary>
        /// 初期値分類コード
        /// </summary>
        public ushort DefaultClassCode
        {
            set { m_row[FLD_.DFLT_CLS_CD_NAME] = value; }
            get { return ToUInt16(m_row[FLD_.DFLT_CLS_CD_NAME]); }
        }

        /// <summary>
        /// 初期値定数
        /// </summary>
        public string DefaultConst
        {
            set { m_row[FLD_.DFLT_CNST_NAME] = value; }
            get { return ToString(m_row[FLD_.DFLT_CNST_NAME]); }
        }

        /// <summary>
        /// 初期値データタイプコード
        /// </summary>
        public ushort DefaultDataTypeCode
        {
            set { m_row[FLD_.DFLT_DT_TYP_CD_NAME] = value; }
            get { return ToUInt16(m_row[FLD_.DFLT_DT_TYP_CD_NAME]); }
        }

        /// <summary>
        /// フィールドの入出力方向コード
        /// </summary>
        public ushort FieldDirectionCode
        {
            set { m_row[FLD_.FLD_DIRC_CD_NAME] = value; }
            get { return ToUInt16(m_row[FLD_.FLD_DIRC_CD_NAME]); }
        }

        /// <summary>
        /// 並び順
        /// </summary>
        public ushort Order
        {
            set { m_row[FLD_.ODR_NAME] = value; }
            get { return ToUInt16(m_row[FLD_.ODR_NAME]); }
        }

        /// <summary>
        /// 削除フラグ
        /// </summary>
        public ushort DeleteFlg
        {
            set { m_row[FLD_.DLT_FG_NAME] = value; }
            get { return ToUInt16(m_row[FLD_.DLT_FG_NAME]); }
        }

        /// <summary>
        /// フィールド名[DB] 比較用
        /// </summary>
        public string DbFieldNameForComp
        {
            // An upper-cased form of DbFieldName, used for case-insensitive comparison. ToUpper
            // follows the current culture.
            get { return DbFieldName.ToUpper(); }
        }

        /// <summary>
        /// ユニーク名（一覧でこの列が一致していると見なす）
        /// </summary>
        public override string UniqueName
        {
            // The key uses the table ID and the display field name, not the DB name. TableId 3
            // with FieldName "Qty" gives "3:Qty", so fields with the same name in different tables
            // stay distinct.
            get { return string.Format("{0}:{1}", TableId, FieldName); }
        }

        /// <summary>
        /// ユニーク名称を持つ、カラム名
        /// </summary>
        public override string UniqueNameColumnsName
        {
            get { return FLD_.FLD_NM_NAME; }
        }

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FieldsColumnsData()
        {
            DataTable tempDataTable = new DataTable();
            TableDefinition.CreateDataTable(1, "FLD", out tempDataTable);
            // NewRow gives a row with the FLD schema that is not added to the table's Rows, so
            // this object owns a detached blank record.
            Row = tempDataTable.NewRow();

            // Gives a blank field an empty owning-table record, so methods that read
            // m_accessTablesData have an object to call. No default selector is built on this
            // path.
            m_accessTablesData = new AccessTablesColumnsData();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="row">FLDテーブルのレコード</param>
        /// <param name="dataLinkHelper">データ間で関連しているものを扱うクラス</param>
        public FieldsColumnsData(DataRow row, DataLinkHelper dataLinkHelper)
        {
            Row = row;
            m_dataLinkHelper = dataLinkHelper;
            // Only this constructor builds m_defaultDataSelect. It is handed this same m_row
            // together with the default-value column names, with the constant column given in two
            // positions. OptimaizeData, the default checks and GetValidDataSelectControl all go
            // through it.
            m_defaultDataSelect = new DataSelectControl(m_row,
                                                        FLD_.DFLT_CLS_CD_NAME,
                                                        string.Empty,
                                                        string.Empty,
                                                        FLD_.DFLT_CNST_NAME,
                                                        FLD_.DFLT_DT_TYP_CD_NAME,
                                                        FLD_.DFLT_CNST_NAME);  // ver1.10.0 設定2項目を 検証2項目 に修正。
        }
        #endregion

        /// <summary>
        /// DataTableから一覧データを作成する
        /// </summary>
        /// <param name="dt">変換元のテーブル</param>
        /// <param name="dataLinkHelper">データ間で関連しているものを扱うクラス</param>
        /// <returns>作成された一覧データ</returns>
        public static List<FieldsColumnsData> GetLists(DataTable dt, DataLinkHelper dataLinkHelper = null)
        {
            // Creates one wrapper per row, in the table's row order. An empty table yields an
            // empty list, and every wrapper shares the same dataLinkHelper, which may be null.
            List<FieldsColumnsData> datas = new List<FieldsColumnsData>();

            foreach (DataRow dr in dt.Rows)
            {
                datas.Add(new FieldsColumnsData(dr, dataLinkHelper));
            }

            return datas;
        }

        /// <summary>
        /// 参照テーブル、項目IDの数を取得する
        /// </summary>
        /// <returns>参照テーブル、項目IDの数</returns>
        public override List<ReferenceIDInfo> GetReferenceIDInfo()
        {
            // A field reports the references of its owning table, so the result depends entirely
            // on AccessTablesData.
            return m_accessTablesData.GetReferenceIDInfo();
        }

        /// <summary>
        /// データの最適化
        /// </summary>
        public override void OptimaizeData()
        {
            // The three steps are independent. A type that does not allow accuracy keep clears
            // that flag. A default flag other than Used resets the default selector. A table that
            // is not a procedure table sets the direction to UnKnown, which
            // CheckFieldDirectionCode then accepts.
            if( IsValidAccuracyKeep() == false )
            {
                AccuracyKeepFlg = (ushort)AccuracyKeepFlgType.Clear;
            }

            if( IsValidDefault() == false )
            {
                m_defaultDataSelect.InitializeData();
            }

            if( IsProcedureParam() == false )
            {
                FieldDirectionCode = (ushort)DataType.InputOutputDirectionCode.UnKnown;
            }
        }

        /// <summary>
        /// 互換性チェック、及びデータ補正
        /// </summary>
        /// <returns>問題ない場合はtrue</returns>
        public override bool CheckCompatibilityAndCorrectData()
        {
            // Counting errors before and after is the pattern every check here follows. The method
            // returns true only if it added nothing to m_errorInfo, whatever errors were already
            // recorded.
            int errorCount = m_errorInfo.Count();

            //互換性チェック
            if (5 == DbDataTypeCode)
            {
                // On an Access-server table, code 5 is logged as 9586 and rewritten to 4. Since 4
                // is not 3, the second block below does not fire on the same call.
                if (AccessTablesData.IsDbServerAccess())
                {
                    //互換性エラー:9586 「データタイプが「バイナリ」だが、DBサーバの場合(データ補正が入る)」
                    m_errorInfo.Add(9586, this, FLD_.DB_DT_TYP_CD_NAME);

                    DbDataTypeCode = 4;
                }
            }

            if (3 == DbDataTypeCode)
            {
                // Code 3 likewise becomes 6, with error 9587. After these corrections
                // CheckStringNCHAR cannot fail on an Access table, and CheckDateTimeZone can fail
                // on code 5 only for MySQL or PostgreSQL. A field moved to 6 also reports the
                // INT32 function in GetDataVersion.
                if (AccessTablesData.IsDbServerAccess())
                {
                    //互換性エラー:9587 「データタイプが「文字列」だが、DBサーバの場合」
                    m_errorInfo.Add(9587, this, FLD_.DB_DT_TYP_CD_NAME);

                    DbDataTypeCode = 6;
                }
            }

            //互換性エラーを追加していなければエラー無し
            return errorCount == m_errorInfo.Count();
        }

        /// <summary>
        /// カラム内の該当するIDを変化する。
        /// 複数のIDを持つ場合は、リスト内のIDを個々に処理する。
        /// </summary>
        /// <param name="changeIDinfo">変更前変更後の情報リスト</param>
        public override void ChangeID(List<ChangedIDInfo> changeIDinfo)
        {
            // The field ID is remapped first because FieldsChangedIDInfo keys on the pair of table
            // ID and field ID, and the lookup must use the old table ID. Remapping the table first
            // would look the pair up under the new table ID.
            FieldsChangedIDInfo changedInfo = FieldsChangedIDInfo.GetFieldsChangedIDInfo(changeIDinfo);
            if (changedInfo != null)
            {
                if (changedInfo.GetNewID(TableId, FieldId))
                {
                    FieldId = changedInfo.NewFieldID;
                }
            }

            // The table ID itself is moved second. Either kind of entry may be absent from the
            // list, and that part is then left untouched.
            AccessTablesChangedIDInfo accessTablesChangeIdInfo = AccessTablesChangedIDInfo.GetAccessTablesChangedIDInfo(changeIDinfo);
            if (accessTablesChangeIdInfo != null)
            {
                if (accessTablesChangeIdInfo.GetNewID(TableId))
                {
                    TableId = accessTablesChangeIdInfo.NewTableID;
                }
            }
        }

        /// <summary>
        /// 精度保持が選択可能か（詳細はドキュメントを参照）
        /// </summary>
        /// <returns>有効な場合はtrue</returns>
        public bool IsValidAccuracyKeep()
        {
            // True for any float type, or for a date type when the table is not on an Access
            // server. Any other type, or a date on Access, gives false.
            return DataType.IsDBFloat(DbDataTypeCode)
                    || (DataType.IsDBDate(DbDataTypeCode) && false == m_accessTablesData.IsDbServerAccess());
        }

        /// <summary>
        /// 初期値が有効か
        /// </summary>
        /// <returns>有効な場合はtrue</returns>
        public bool IsValidDefault()
        {
            // Only the exact Used value counts as valid; any other flag value means no default.
            return ((ushort)DefaultValueFlgType.Used == DefaultValueFlg);
        }

        /// <summary>
        /// 所属するテーブルがプロシージャテーブルか
        /// </summary>
        /// <returns>プロシージャテーブルならtrue</returns>
        public bool IsProcedureParam()
        {
            // Delegates to the owning table, so the answer is the same for every field of one
            // table.
            return m_accessTablesData.IsProcedureTable();
        }

        /// <summary>
        /// プロシージャテーブルの場合に、このフィールドの入出力方向が出力方向なら
        /// trueを返す。
        /// </summary>
        /// <returns>出力方向だったらtrue</returns>
        public bool IsOutputDirection()
        {
            // Input-only and UnKnown give false; both Output and InputOutput count as output.
            return (FieldDirectionCode == (ushort)DataType.InputOutputDirectionCode.Output ||
                    FieldDirectionCode == (ushort)DataType.InputOutputDirectionCode.InputOutput);
        }

        #region データのチェック処理


        /// <summary>
        /// フィールド名のチェック
        /// </summary>
        /// <returns>問題ない場合はtrue</returns>
        /// <remarks>フィールド名のチェックを行います。</remarks>
        public bool CheckFieldName()
        {
            int errorCount = m_errorInfo.Count();

            // A null or empty FieldName is error 9474; a name made only of whitespace passes.
            if (string.IsNullOrEmpty(FieldName) == true)
            {
                //未入力エラー:9474
                m_errorInfo.Add(9474, this, FLD_.FLD_NM_NAME);
            }

            return errorCount == m_errorInfo.Count();
        }

        /// <summary>
        /// フィールド名(DB)のチェック
        /// </summary>
        /// <returns>問題ない場合はtrue</returns>
        /// <remarks>フィールド名(DB)のチェックを行います。</remarks>
        public bool CheckDbFieldName()
        {
            int errorCount = m_errorInfo.Count();

            ushort tableType = m_accessTablesData.TableTypeCode;
            // Only tombstone tables need a DB field name. Every other table type passes at once,
            // without touching the error list.
            if (tableType != (ushort)AccessTablesColumnsData.TableTypeEnum.TombstoneTable)
            {
                return true;
            }

            // Uses the same 9474 code as an empty FieldName, but tied to the DB field name column.
            if (string.IsNullOrEmpty(DbFieldName) == true)
            {
                //未入力エラー:9474
                m_errorInfo.Add(9474, this, FLD_.DB_FLD_NM_NAME);
            }

            return errorCount == m_errorInfo.Count();
        }

        /// <summary>
        /// 精度保持設定フラグのチェック
        /// </summary>
        /// <returns>問題ない場合はtrue</returns>
        /// <remarks>精度保持設定フラグのチェックを行います。</remarks>
        public bool CheckAccuracyKeepFlg()
        {
            int errorCount = m_errorInfo.Count();

            // All three must hold for error 9543: the RTC variant of the accuracy-keep flag, a
            // date DB type, and an Access server.
            if (((ushort)AccuracyKeepFlgType.UsedRtc == AccuracyKeepFlg) &&
                (DataType.IsDBDate(DbDataTypeCode) == true) &&
                (m_accessTablesData.IsDbServerAccess() == true))
            {
                //論理エラー:9543 「EXCELタイプとUPDタイプで精度保持設定が「補間イベント日付を使用」だが、データタイプ(DB)がDATETIMEかDATEの場合」
                m_errorInfo.Add(9543, this, FLD_.ACRCY_KP_FG_NAME);
            }

            return errorCount == m_errorInfo.Count();
        }

        /// <summary>
        /// データタイプ(DB)のチェック
        /// </summary>
        /// <returns>問題ない場合はtrue</returns>
        /// <remarks>データタイプ(DB)のチェックを行います。</remarks>
        public bool CheckDbDataTypeCode()
        {
            int errorCount = m_errorInfo.Count();

            // The allowed DB type set depends on the table type. Tombstone and procedure tables
            // are checked against different attribute collections, and any other table type is not
            // checked. Both failures use code 9473.
            switch ((AccessTablesColumnsData.TableTypeEnum)m_accessTablesData.TableTypeCode)
            {
                case AccessTablesColumnsData.TableTypeEnum.TombstoneTable:

                    if (AttributeHelper.Check(AttributeHelper.AttributeCollection.ACCESS_FIELD_DATA_TYPE, DbDataTypeCode) == false)
                    {
                        //論理エラー:9473 EXCELタイプとUPDタイプで許されていないタイプが214存在する
                        m_errorInfo.Add(9473, this, FLD_.DB_DT_TYP_CD_NAME);
                    }
                    break;
                case AccessTablesColumnsData.TableTypeEnum.ProcedureTable:

                    if (AttributeHelper.Check(AttributeHelper.AttributeCollection.ACCESS_FIELD_DATA_TYPE_PROC, DbDataTypeCode) == false)
                    {
                        //論理エラー:9473 プロシージャタイプで許されていないタイプが214存在する
                        m_errorInfo.Add(9473, this, FLD_.DB_DT_TYP_CD_NAME);
                    }
                    break;
                default:
                    break;
            }

            return errorCount == m_errorInfo.Count();
        }

        /// <summary>
        /// 初期値フラグのチェック
        /// </summary>
        /// <returns>問題ない場合はtrue</returns>
        /// <remarks>初期値フラグのチェックを行います。</remarks>
        public bool CheckDefaultValueFlg()
        {
            int errorCount = m_errorInfo.Count();

            // Procedure tables skip this rule. Every other table type, including unknown codes
            // through default, rejects DB type 0 combined with a default flag of Used (error
            // 9011).
            switch ((AccessTablesColumnsData.TableTypeEnum)m_accessTablesData.TableTypeCode)
            {
                case AccessTablesColumnsData.TableTypeEnum.ProcedureTable:
                    break;
                case AccessTablesColumnsData.TableTypeEnum.TombstoneTable:
                default:
                    if (0 == DbDataTypeCode &&
                        (ushort)DefaultValueFlgType.Used == DefaultValueFlg)
                    {
                        //論理エラー:9011 「EXCELタイプとUPDタイプで、データタイプ(DB)が「バイナリ」で、初期値フラグが「設定する」の場合」
                        m_errorInfo.Add(9011, this, FLD_.DFLT_VL_FG_NAME);
                    }
                    break;
            }

            return errorCount == m_errorInfo.Count();
        }

        /// <summary>
        /// 初期値_分類コードのチェック
        /// </summary>
        /// <returns>問題ない場合はtrue</returns>
        /// <remarks>初期値_分類コードのチェックを行います。</remarks>
        public bool CheckDefaultClassCode()
        {
            //有効値として、定数直接、制御装置入力、制御装置出力、制御装置メモリのいずれかを指定。
            //リンク切れエラーを防ぐためにローカルで定義。
            List<ushort> validDataClassCodeList = new List<ushort>()
            {
                (ushort)DataType.DataClassCode.ValueConst,
                (ushort)DataType.DataClassCode.CtrlInput,
                (ushort)DataType.DataClassCode.CtrlOutput,
                (ushort)DataType.DataClassCode.CtrlBuffer
            };

            //初期値として有効な分類コードを指定。
            //リンク切れエラーを防ぐためにローカルで定義。
            List<ushort> validDataClassCodeListForDefault = new List<ushort>()
            {
                (ushort)DataType.DataClassCode.ValueConst,
                (ushort)DataType.DataClassCode.StringConst,
                (ushort)DataType.DataClassCode.Input,
                (ushort)DataType.DataClassCode.CtrlMonitor,
                (ushort)DataType.DataClassCode.Register,
                (ushort)DataType.DataClassCode.Internal,
                (ushort)DataType.DataClassCode.Value,
                (ushort)DataType.DataClassCode.Buffer,
                (ushort)DataType.DataClassCode.Alias,
                (ushort)DataType.DataClassCode.DeviceComp,
                (ushort)DataType.DataClassCode.Device,
            };

            // Both local lists are passed to CheckDataSelect in the order defined above. When it
            // fails, the analyzer's whole error info is merged into m_errorInfo, which may add
            // 9463 or 9524.
            int errorCount = m_errorInfo.Count();

            switch ((AccessTablesColumnsData.TableTypeEnum)m_accessTablesData.TableTypeCode)
            {
                case AccessTablesColumnsData.TableTypeEnum.ProcedureTable:
                    break;
                case AccessTablesColumnsData.TableTypeEnum.TombstoneTable:
                default:
                    // The default selector is checked only when the default flag is Used and the
                    // table is not a procedure table; otherwise this check always passes.
                    if ((ushort)DefaultValueFlgType.Used == DefaultValueFlg)
                    {
                        //データ検証含めて行うオブジェクトの生成
                        DataSelectAnalyzer dataSelect = new DataSelectAnalyzer(m_dataLinkHelper);

                        if (!dataSelect.CheckDataSelect(m_defaultDataSelect, validDataClassCodeList, validDataClassCodeListForDefault, null, DataSelectAnalyzer.DataAttr.Input))
                        {
                            //論理エラー:9463 EXCELタイプとUPDタイプで、初期値フラグが「設定する」で、初期値_分類コードが「制御装置入力」、「制御装置出力」、「制御装置メモリ」のいずれかではない場合
                            //論理エラー:9524 EXCELタイプとUPDタイプで、初期値フラグが「設定する」で、初期値_分類コードが定数直接、文字列、入力以外の不正な値
                            m_errorInfo.Add(dataSelect.GetErrorInfo(), this);
                        }
                    }
                    break;
            }

            return errorCount == m_errorInfo.Count();
        }
        /// <summary>
        /// フィールドの入出力方向コードのチェック
        /// </summary>
        /// <returns>問題ない場合はtrue</returns>
        /// <remarks>フィールドの入出力方向コードのチェックを行います。</remarks>
        public bool CheckFieldDirectionCode()
        {
            int errorCount = m_errorInfo.Count();

            switch ((AccessTablesColumnsData.TableTypeEnum)m_accessTablesData.TableTypeCode)
            {
                case AccessTablesColumnsData.TableTypeEnum.TombstoneTable:
                default:
                    break;
                case AccessTablesColumnsData.TableTypeEnum.ProcedureTable:
                    // Only a procedure table must have an input/output direction set; the other
                    // table types keep the UnKnown that OptimaizeData gives them.
                    if (FieldDirectionCode == (ushort)DataType.InputOutputDirectionCode.UnKnown)
                    {
                        //論理エラー: 9473 プロシージャタイプで入出力方向がセットされていなければ、エラーにする
                        m_errorInfo.Add(9473, this, FLD_.FLD_DIRC_CD_NAME);
                    }
                    break;
            }

            return errorCount == m_errorInfo.Count();
        }

        /// <summary>
        /// フィールド初期化操作のチェック
        /// </summary>
        /// <returns>問題ない場合はtrue</returns>
        public bool CheckInitializeOperation()
        {
            int errorCount = m_errorInfo.Count();

            //ポストアラームの共通拡張を考慮して、DbDataTypeCodeが不明の場合は、当項目をチェックの対象外とする
            if (0 == DbDataTypeCode)
            {
                return true;
            }

            // Unlike CheckDefaultClassCode, this runs whatever the default flag and table type
            // are. It checks the default selector against this field's own table and field IDs.
            DataSelectAnalyzer dataSelect = new DataSelectAnalyzer(m_dataLinkHelper);

            if (!dataSelect.CheckFieldDefault(m_defaultDataSelect, this.TableId, this.FieldId))
            {
                m_errorInfo.Add(dataSelect.GetErrorInfo(), this);
            }

            return errorCount == m_errorInfo.Count();
        }

        /// <summary>
        /// データの正当性のチェック
        /// </summary>
        /// <returns>問題ない場合はtrue</returns>
        /// <remarks>データの正当性のチェックを行います。</remarks>
        public override bool CheckValidity()
        {
            // The && chain stops at the first failing check, so later checks neither run nor add
            // errors. For example, a missing FieldName leaves the DB type and default settings
            // unchecked, and this call adds only error 9474.
            return (CheckFieldName() &&             //フィールド名のチェック
                    CheckDbFieldName() &&           //フィールド名(DB)のチェック
                    CheckDbDataTypeCode() &&        //データタイプ(DB)のチェック
                    CheckAccuracyKeepFlg() &&       //精度保持設定フラグのチェック
                    CheckDefaultValueFlg() &&       //初期値フラグのチェック
                    CheckDefaultClassCode() &&      //初期値_分類コードのチェック
                    CheckFieldDirectionCode() &&    //フィールドの入出力方向コードのチェック
                    CheckInitializeOperation() &&   //フィールド初期化操作のチェック
                    CheckDateTimeZone() &&           //データタイプがDATETIMEかつデータベースがAccess, MySQL, PostgreSQLの場合にエラー
                    CheckStringNCHAR());             //データタイプがNCHARかつデータベースがAccessの場合にエラー
        }

        /// <summary>
        /// フィールド名(DB)重複で発生するエラーの情報を作る
        /// </summary>
        /// <remarks>フィールド名(DB)の重複が発生したエラーの情報を作る</remarks>
        /// <returns>エラー情報のオブジェクト</returns>
        public ErrorInfo CreateErrorInfoForDuplicateDbFieldName()
        {
            // Builds a separate ErrorInfo instead of adding to m_errorInfo. This field's own error
            // counts are therefore unaffected, and the caller decides where the duplicate error
            // goes.
            ErrorInfo errorInfo = new ErrorInfo();

            //重複エラー:9026 重複の回数を返せないため、フィールド名DBと入れ替える
            errorInfo.Add(9026, this, FLD_.DB_FLD_NM_NAME);

            return errorInfo;
        }

        /// <summary>
        /// データの関連性のチェック
        /// </summary>
        /// <returns>正常な場合はtrue</returns>
        /// <remarks>データの関連性のチェックを行います。</remarks>
        public override bool CheckRelevance()
        {
            //全てのデータが取得された後にチェックする部分
            return(CheckAccuracyKeepFlg() &&        //精度保持設定フラグのチェック
                   CheckDateTimeZone() &&           //データタイプがDATETIMEかつデータベースがAccess, MySQL, PostgreSQLの場合にエラー
                   CheckStringNCHAR());             //データタイプがNCHARかつデータベースがAccessの場合にエラー
        }

#region データベーススキーマ違反チェック
        /// <summary>
        /// データタイプがDATETIMEかつデータベースがAccess, MySQL, PostgreSQLの場合にエラー
        /// </summary>
        /// <returns>問題ない場合はtrue</returns>
        public bool CheckDateTimeZone()
        {
            // Code 5 with an Access, MySQL or PostgreSQL server yields 9544; any other server or
            // code passes.
            int errorCount = m_errorInfo.Count();

            //データタイプがDATETIMEか否か.
            if (5 == DbDataTypeCode)
            {
                //データベースがAccess, MySQL, PostgreSQLの場合にエラー。
                if (AccessTablesData.IsDbServerAccess() || 
                    AccessTablesData.IsDbServerMySQL() || 
                    AccessTablesData.IsDbServerPostgreSQL() )
                {
                    //論理エラー 9544 :「データタイプ(DB)でDATETIMEが選択されている場合で、DBがAccess, MySQL, PostgreSQLの場合」
                    m_errorInfo.Add(9544, this, FLD_.DB_DT_TYP_CD_NAME);
                }
            }

            return errorCount == m_errorInfo.Count();
        }

        /// <summary>
        /// データタイプがNCHARかつデータベースがAccessの場合にエラー
        /// </summary>
        /// <returns>データタイプがNCHARでデータベースがAccessの場合はfalse</returns>
        public bool CheckStringNCHAR()
        {
            // Only code 3 on an Access server yields 9545; other servers accept it.
            int errorCount = m_errorInfo.Count();

            //データタイプがSTRINGかつデータベースがAccessの場合にエラー
            if (3 == DbDataTypeCode)
            {
                if (AccessTablesData.IsDbServerAccess())
                {
                    //論理エラー 9545 :「データタイプ(DB)でNCHARが選択されている場合で、DBがAccessの場合」
                    m_errorInfo.Add(9545, this, FLD_.DB_DT_TYP_CD_NAME);
                }
            }

            return errorCount == m_errorInfo.Count();
        }
#endregion
#endregion

        /// <summary>
        /// データ選択コントロールから、有効なものを返す
        /// </summary>
        /// <returns>有効なデータ選択コントロール</returns>
        protected override List<DataSelectControl> GetValidDataSelectControl(DataSelectMode mode = DataSelectMode.Valid)
        {
            List<DataSelectControl> dataSelects = new List<DataSelectControl>();

            // With All, the default selector is always returned. Otherwise it is returned when the
            // default's validity matches the mode: with Valid only a field whose default flag is
            // Used returns it, and with any other mode only a field whose flag is not Used does.
            bool add = true;
            if (mode != DataSelectMode.All)
            {
                //有効で追加が有効、もしくは、(無効で追加が無効の場合）の場合は追加する
                add = IsValidDefault() == (DataSelectMode.Valid == mode);
            }

            if (add)
            {
                dataSelects.Add(m_defaultDataSelect);
            }

            return dataSelects;
        }

        /// <summary>
        /// 使用している機能IDの取得
        /// </summary>
        /// <returns>使用している機能の情報</returns>
        public override DataVersion GetDataVersion()
        {
            // Codes 6 and 7 each mark one function as used. Any other DB type returns a
            // DataVersion with no function added here.
            DataVersion dv = new DataVersion();

            if (6 == this.DbDataTypeCode)
            {
                dv.SetUsedFuncion(DataVersion.FunctionNo.C_F_CLOGIC_INT32_GOT);
            }
            if (7 == this.DbDataTypeCode)
            {
                dv.SetUsedFuncion(DataVersion.FunctionNo.C_F_CLOGIC_UINT32_GOT);
            }

            return dv;
        }
    }
}
