/*
 * Wraps one WHR_CND row: a target field, a join type, a comparison type and the data it is
 * compared against. The row's columns are exposed as typed properties, and the row plugs into the
 * ColumnsData base for reference tracking, ID remapping, version detection and validation. The
 * compared data is described by a DataSelectControl over the CMPRNG_* columns. The reference,
 * ID-change, check and high-speed-access members all consult that control. The owning DB
 * communication record supplies the table ID, the table type and the procedure flag. Through that
 * record comes the job whose work style decides high-speed access. GetLists builds wrappers for a
 * whole table, and DbCommunicationsData must then be assigned before the members that read it run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    class WhereConditionsColumnsData : ColumnsData
    {
        /// <summary>
        /// Job of the owning DB communication. It is set only by the parameterless constructor or
        /// the DbCommunicationsData setter, and read by IsHighSpeedAccessControl.
        /// </summary>
        private JobsColumnsData m_jobsData;
        private DbCommunicationsColumnsData m_dbCommunicationsData;

        /// <summary>
        /// Describes the compared data through the CMPRNG_* columns of the wrapped row. It is
        /// created only by the row constructor, so the members that use it need an object built
        /// that way.
        /// </summary>
        private DataSelectControl m_compairingDataSelect;

        /// <summary>
        /// Setting this also refreshes m_jobsData from the new value's JobsData, so the two always
        /// come from the same owner; JobsData is read at once, so a null value fails in the setter.
        /// </summary>
        public DbCommunicationsColumnsData DbCommunicationsData
        {
            get
            {
                return m_dbCommunicationsData;
            }
            set
            {
                m_dbCommunicationsData = value;
                m_jobsData = m_dbCommunicationsData.JobsData;
            }
        }

        /// <summary>
        /// Each property reads and writes its column of the wrapped row directly, converting with
        /// ColumnsData.ToUInt16 or ToString on read, so a set shows up in the row immediately.
        /// </summary>
        public UInt16 JobId
        {
            get { return ColumnsData.ToUInt16(m_row["JB_ID"]); }
            set { m_row["JB_ID"] = value; }
        }

        public UInt16 RoutineTypeCode
        {
            get { return ColumnsData.ToUInt16(m_row["RTN_TYP_CD"]); }
            set { m_row["RTN_TYP_CD"] = value; }
        }

        public UInt16 ActionId
        {
            get { return ColumnsData.ToUInt16(m_row["ACT_ID"]); }
            set { m_row["ACT_ID"] = value; }
        }

        public UInt16 WhereId
        {
            get { return ColumnsData.ToUInt16(m_row["WHR_ID"]); }
            set { m_row["WHR_ID"] = value; }
        }

        public UInt16 JoinTypeCode
        {
            get { return ColumnsData.ToUInt16(m_row["JN_TYP_CD"]); }
            set { m_row["JN_TYP_CD"] = value; }
        }

        public UInt16 FieldId
        {
            get { return ColumnsData.ToUInt16(m_row["FLD_ID"]); }
            set { m_row["FLD_ID"] = value; }
        }

        public UInt16 CompairingTypeCode
        {
            get { return ColumnsData.ToUInt16(m_row["CMPRNG_TYP_CD"]); }
            set { m_row["CMPRNG_TYP_CD"] = value; }
        }

        public UInt16 CompairingClassCode
        {
            get { return ColumnsData.ToUInt16(m_row["CMPRNG_CLS_CD"]); }
            set { m_row["CMPRNG_CLS_CD"] = value; }
        }

        public UInt16 CompairingDataTagId
        {
            get { return ColumnsData.ToUInt16(m_row["CMPRNG_DT_TG_ID"]); }
            set { m_row["CMPRNG_DT_TG_ID"] = value; }
        }

        public UInt16 CompairingDataId
        {
            get { return ColumnsData.ToUInt16(m_row["CMPRNG_DT_ID"]); }
            set { m_row["CMPRNG_DT_ID"] = value; }
        }

        public string CompairingConst
        {
            get { return ColumnsData.ToString(m_row["CMPRNG_CNST"]); }
            set { m_row["CMPRNG_CNST"] = value; }
        }

        public UInt16 CompairingDataTypeCode
        {
            get { return ColumnsData.ToUInt16(m_row["CMPRNG_DT_TYP_CD"]); }
            set { m_row["CMPRNG_DT_TYP_CD"] = value; }
        }

        /// <summary>
        /// Position of this condition in its list; CheckJoinTypeCode lets only Order 1 go without a
        /// join type.
        /// </summary>
        public UInt16 Order
        {
            get { return ColumnsData.ToUInt16(m_row["ODR"]); }
            set { m_row["ODR"] = value; }
        }

        public UInt16 DeleteFlg
        {
            get { return ColumnsData.ToUInt16(m_row["DLT_FG"]); }
            set { m_row["DLT_FG"] = value; }
        }

        /// <summary>
        /// Builds a blank row from the WHR_CND table definition; NewRow gives a row with the
        /// table's schema without adding it to dt's Rows. The compared-data control is not created
        /// here.
        /// </summary>
        public WhereConditionsColumnsData()
        {
            DataTable dt = new DataTable();
            TableDefinition.CreateDataTable(1, "WHR_CND", out dt);

            Row = dt.NewRow();

            m_jobsData = new JobsColumnsData();
            m_dbCommunicationsData = new DbCommunicationsColumnsData();
        }

        /// <summary>
        /// Stores the given row itself, so property sets write into the caller's table.
        /// DbCommunicationsData stays unset, and the caller must assign it before any member that
        /// reads the table ID, the procedure flag or the job.
        /// </summary>
        public WhereConditionsColumnsData(DataRow row, DataLinkHelper dataLinkHelper)
        {
            Row = row;
            m_dataLinkHelper = dataLinkHelper;

            m_compairingDataSelect = new DataSelectControl(m_row,
                "CMPRNG_CLS_CD", "CMPRNG_DT_TG_ID", "CMPRNG_DT_ID", "CMPRNG_CNST", "CMPRNG_DT_TYP_CD", "CMPRNG_CLS_CD");
        }

        /// <summary>
        /// Makes one wrapper per row in table order, all sharing dataLinkHelper; an empty table
        /// gives an empty list.
        /// </summary>
        public static List<WhereConditionsColumnsData> GetLists(DataTable dt, DataLinkHelper dataLinkHelper)
        {
            List<WhereConditionsColumnsData> dataList = new List<WhereConditionsColumnsData>();
            foreach (DataRow row in dt.Rows)
            {
                dataList.Add(new WhereConditionsColumnsData(row, dataLinkHelper));
            }
            return dataList;
        }


        /// <summary>
        /// Adds the target field to the base references, keyed by the owning table ID, FieldId and
        /// column FLD_ID, together with the access table's type code.
        /// </summary>
        public override List<ReferenceIDInfo> GetReferenceIDInfo()
        {
            List<ReferenceIDInfo> infos = new List<ReferenceIDInfo>();

            // 参照情報(基本)
            infos.AddRange(base.GetReferenceIDInfo());

            // 参照情報(フィールド)
            infos.Add(new FieldsReferenceIDInfo(this.DbCommunicationsData.TableId,
                                                this.FieldId,
                                                "FLD_ID",
                                                m_dbCommunicationsData.AccessTableData.TableTypeCode
                                          ));
            return infos;
        }

        /// <summary>
        /// Returns at most one field reference. It is added only when compared data is set, the
        /// owning table is not a procedure table, and the analyzer reports a date type for the
        /// compared data; otherwise the list is empty.
        /// </summary>
        public override List<FieldsReferenceIDInfo> GetReferenceIDInfoForDateDbFieldCount()
        {
            List<FieldsReferenceIDInfo> infos = new List<FieldsReferenceIDInfo>();

            // 比較データが定数の場合は、対象フィールド情報は参照しない
            // プロシージャテーブルの場合は、対象フィールド情報は参照しない
            if (m_compairingDataSelect.IsNon() == false
                && m_dbCommunicationsData.IsProcedureTable() == false)
            {
                // 比較データ情報が日時型の場合
                DataSelectAnalyzer analyzer = new DataSelectAnalyzer(m_dataLinkHelper);
                if (DataType.IsDate(analyzer.GetDataTypeCode(m_compairingDataSelect)) == true)
                {
                    // 対象フィールド情報を参照する
                    infos.Add(new FieldsReferenceIDInfo(m_dbCommunicationsData.TableId,
                                                        this.FieldId
                                                        // 比較条件の対象フィールドは、GV変換対象にしない
                                              ));
                }
            }

            return infos;
        }

        /// <summary>
        /// After base initialisation, FieldId is cleared to 0 when any entry of infos equals a
        /// reference built from this condition's table ID, FieldId and FLD_ID. A cleared field then
        /// fails CheckFieldID.
        /// </summary>
        public override void InitializeReferenceData(List<ReferenceIDInfo> infos)
        {
            base.InitializeReferenceData(infos);

            FieldsReferenceIDInfo info;

            info = new FieldsReferenceIDInfo(this.DbCommunicationsData.TableId,
                                             this.FieldId,
                                             "FLD_ID"
                                            // GV変換対象にしない
                                             );

            if (infos.Exists(delegate(ReferenceIDInfo target)
                             {
                                 return target.Equals(info);
                             })
               )
            {
                this.FieldId = 0;
            }
        }

        /// <summary>
        /// Starts from an empty DataVersion and marks every function that the base-supplied data
        /// select control reports as used.
        /// </summary>
        public override CommonLayer.CommonClass.DataVersion GetDataVersion()
        {
            DataVersion ver = new DataVersion();

            foreach (DataVersion.FunctionNo funcNo in
                     GetDataVersionDataSelectControl().GetUsedFunction())
            {
                ver.SetUsedFuncion(funcNo);
            }

            return ver;
        }

        /// <summary>
        /// Order matters. Actions are matched using JobId before the job itself is remapped, so
        /// they are looked up under the old job ID; swapping the two blocks would search with the
        /// new one. Fields are matched under the owning table ID, and the compared-data columns are
        /// remapped last by their control.
        /// </summary>
        public override void ChangeID(List<ChangedIDInfo> changeIDinfo)
        {
            // アクションのID変換
            ActionsChangedIDInfo actionsChangedInfo;
            actionsChangedInfo = ActionsChangedIDInfo.GetActionChangedIDInfo(changeIDinfo);

            if (actionsChangedInfo != null
                 && actionsChangedInfo.GetNewID(JobId, RoutineTypeCode, ActionId))
            {
                ActionId = actionsChangedInfo.NewActionID;
            }

            // ジョブのID変換
            JobsChangedIDInfo jobsChangedInfo;
            jobsChangedInfo = JobsChangedIDInfo.GetJobsChangedIDInfo(changeIDinfo);

            if (jobsChangedInfo != null
                   && jobsChangedInfo.GetNewID(JobId))
            {
                JobId = jobsChangedInfo.NewJobID;
            }

            // フィールドのID変換
            FieldsChangedIDInfo fieldsChangedInfo;
            fieldsChangedInfo = FieldsChangedIDInfo.GetFieldsChangedIDInfo(changeIDinfo);

            if (fieldsChangedInfo != null
                 && fieldsChangedInfo.GetNewID(m_dbCommunicationsData.TableId, FieldId))
            {
                FieldId = fieldsChangedInfo.NewFieldID;
            }

            m_compairingDataSelect.ChangeID(changeIDinfo);   // データ項目のID変換に対応した処理
        }

        /// <summary>
        /// 有効性チェック(結合条件)
        /// </summary>
        /// <returns>判定結果 true:チェック結果 チェックOK false:チェック結果 チェックNG</returns>
        public bool CheckJoinTypeCode()
        {
            bool result = true;

            //結合条件が未設定の場合
            if ((JoinTypeCode == 0) && (1 != Order))
            {
                result = false;

                m_errorInfo.Add((int)ExcelSheetDefinition.JobsFileAccessErrorNo.ERR_NO_2010, this, "JN_TYP_CD");
            }
            return result;
        }

        /// <summary>
        /// 有効性チェック(対象フィールド)
        /// </summary>
        /// <returns>判定結果 true:チェック結果 チェックOK false:チェック結果 チェックNG</returns>
        public bool CheckFieldID()
        {
            bool result = true;

            //対象フィールドが未設定の場合
            if (FieldId == 0)
            {
                result = false;
                m_errorInfo.Add((int)ExcelSheetDefinition.JobsFileAccessErrorNo.ERR_NO_2010, this, "FLD_ID");
            }
            return result;
        }

        /// <summary>
        /// 有効性チェック(比較種類)
        /// </summary>
        /// <returns>判定結果 true:チェック結果 チェックOK false:チェック結果 チェックNG</returns>
        public bool CheckCompairingTypeCode()
        {
            bool result = true;

            //比較種類が未設定の場合
            if (CompairingTypeCode == 0)
            {
                result = false;
                m_errorInfo.Add((int)ExcelSheetDefinition.JobsFileAccessErrorNo.ERR_NO_2010, this, "CMPRNG_TYP_CD");
            }
            return result;
        }

        /// <summary>
        /// 有効性チェック(比較データ)
        /// </summary>
        /// <returns>判定結果 true:チェック結果 チェックOK false:チェック結果 チェックNG</returns>
        public bool CheckComparingClassCode()
        {
            // Allowed list handed unchanged to CheckDataSelect together with the Input attribute.
            List<ushort> typeList = new List<ushort>()
            {
                1,
                2,
                4,
                101,
                207,
                203,
                204,
                205,
                206,
            };

            // Success is measured by the error count, so errors from both CheckDataSelect and
            // CheckHighSpeedAccess count. For example, 3 errors before and 4 after gives false.
            int beforeErrCount = m_errorInfo.Count();
            DataSelectAnalyzer analyzer = new DataSelectAnalyzer(m_dataLinkHelper);
            if (analyzer.CheckDataSelect(m_compairingDataSelect,
                                         typeList,
                                         null,
                                         null,
                                         DataSelectAnalyzer.DataAttr.Input) == false)
            {
                m_errorInfo.Add(analyzer.GetErrorInfo(), this);
            }

            // 高速アクセス実行種別のチェック
            CheckHighSpeedAccess(m_compairingDataSelect);

            return (m_errorInfo.Count() == beforeErrCount);
        }

        /// <summary>
        /// 有効性チェック(比較演算)
        /// </summary>
        /// <returns>判定結果 true:チェック結果 チェックOK false:チェック結果 チェックNG</returns>
        public bool CheckCompareOperation()
        {
            // Checks the compared data against the target field of the owning table; the result is
            // false only if the analyzer's errors were added.
            int beforeErrCount = m_errorInfo.Count();
            DataSelectAnalyzer analyzer = new DataSelectAnalyzer(m_dataLinkHelper);
            if (analyzer.CheckDataCompareWhere(m_compairingDataSelect,
                                               m_dbCommunicationsData.TableId,
                                               FieldId) == false)
            {
                m_errorInfo.Add(analyzer.GetErrorInfo(), this);
            }

            return (m_errorInfo.Count() == beforeErrCount);
        }

        /// <summary>
        /// 有効性チェック
        /// </summary>
        /// <returns>判定結果 true:チェック結果 チェックOK false:チェック結果 チェックNG</returns>
        public override bool CheckValidity()
        {
            // The && chain short-circuits: the first failing check stops the rest, so only its
            // errors are recorded, and this order decides which problem is reported.
            return CheckJoinTypeCode() &&
                CheckFieldID() &&
                CheckCompairingTypeCode() &&
                CheckComparingClassCode() &&
                CheckCompareOperation();
        }

        /// <summary>
        /// Only Invalid mode returns an empty list; every other mode returns the compared-data
        /// control.
        /// </summary>
        protected override List<DataSelectControl> GetValidDataSelectControl(DataSelectMode mode = DataSelectMode.Valid)
        {
            List<DataSelectControl> ret = new List<DataSelectControl>();

            if (DataSelectMode.Invalid != mode)
            {
                ret.Add(m_compairingDataSelect);
            }

            return ret;
        }

        /// <summary>
        /// Answers per control for the base class. The result is true only when the job from
        /// m_jobsData passes IsMonitoringTargetDataJob and the control refers to a device or tag.
        /// </summary>
        protected override bool IsHighSpeedAccessControl(DataSelectControl control)
        {
            bool isHsa = false;

            // DBモニタ対象データを生成する作業スタイルである
            // ＆ 参照対象データが、デバイス / タグ
            if (m_jobsData.IsMonitoringTargetDataJob() &&
                control.IsDeviceTag())
            {
                isHsa = true;
            }

            return isHsa;
        }
    }
}
