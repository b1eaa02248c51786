/*
 * Wraps one OP table row describing an operation: two sources and an output, each chosen by class
 * code, tag ID and data ID, plus the operation type. The row constructor builds three
 * DataSelectControl objects over that row and keeps the DataLinkHelper that every
 * DataSelectAnalyzer here uses. The owning job and action are supplied through JobsData and
 * ActionsData and drive the trigger-buffering and high-speed decisions. Checks append to the
 * shared m_errorInfo and compare counts. ChangeID and GetDataVersion work through the same three
 * controls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// オペレーションズテーブルのカラムアクセサクラス
    /// </summary>
    internal class OperationsColumnsData : ColumnsData
    {
        #region アクセス関数(property)

        /// <summary>
        /// オペレーションズジョブデータ
        /// </summary>
        public JobsColumnsData JobsData
        {
            // The row constructor does not assign this. JobsData must therefore be set before
            // CheckTriggerBuffering, CheckDstClassCode or IsHighSpeedAccessControl, which all call
            // into it.
            get { return m_jobsData; }
            set { m_jobsData = value; } 
        }
        /// <summary>
        /// オペレーションズアクションデータ
        /// </summary>
        public ActionsColumnsData ActionsData
        {
            // Only the parameterless constructor creates a default instance; the row constructor
            // leaves it unassigned.
            get { return m_actionsData; }
            set { m_actionsData = value; }
        }

        /// <summary>
        /// ジョブID
        /// </summary>
        public ushort JobId
        {
            // JobId, RoutineTypeCode and ActionId together are the keys ChangeID uses to find
            // renumbered jobs and actions.
            get { return ToUInt16(m_row["JB_ID"]); }
            set { m_row["JB_ID"] = value; }
        }

        /// <summary>
        /// ルーチン種別コード
        /// </summary>
        public ushort RoutineTypeCode
        {
            get { return ToUInt16(m_row["RTN_TYP_CD"]); }
            set { m_row["RTN_TYP_CD"] = value; }
        }

        /// <summary>
        /// アクションID
        /// </summary>
        public ushort ActionId
        {
            get { return ToUInt16(m_row["ACT_ID"]); }
            set { m_row["ACT_ID"] = value; }
        }

        /// <summary>
        /// オペレーションID
        /// </summary>
        public ushort OperationId
        {
            get { return ToUInt16(m_row["OP_ID"]); }
            set { m_row["OP_ID"] = value; }
        }

        /// <summary>
        /// 出力 データ種類コード
        /// </summary>
        public ushort SubClassCode
        {
            // The SUB_* columns describe the output and are the columns the row constructor hands
            // to m_subDataSelect.
            get { return ToUInt16(m_row["SUB_CLS_CD"]); }
            set { m_row["SUB_CLS_CD"] = value; }
        }

        /// <summary>
        /// 出力 データ タグID
        /// </summary>
        public ushort SubDataTagId
        {
            get { return ToUInt16(m_row["SUB_DT_TG_ID"]); }
            set { m_row["SUB_DT_TG_ID"] = value; }
        }

        /// <summary>
        /// 出力 データID
        /// </summary>
        public ushort SubDataId
        {
            get { return ToUInt16(m_row["SUB_DT_ID"]); }
            set { m_row["SUB_DT_ID"] = value; }
        }

        /// <summary>
        /// データ1 データ種類コード
        /// </summary>
        public ushort Src1ClassCode
        {
            // The SRC1_* and SRC2_* columns are the ones the row constructor hands to
            // m_src1DataSelect and m_src2DataSelect.
            get{ return ToUInt16(m_row["SRC1_CLS_CD"]);}
            set { m_row["SRC1_CLS_CD"] = value; }
        }

        /// <summary>
        /// データ1 データタグID
        /// </summary>
        public ushort Src1DataTagId
        {
            get{ return ToUInt16(m_row["SRC1_DT_TG_ID"]);}
            set { m_row["SRC1_DT_TG_ID"] = value; }
        }

        /// <summary>
        /// データ1 データID
        /// </summary>
        public ushort Src1DataId
        {
            get{ return ToUInt16(m_row["SRC1_DT_ID"]);}
            set { m_row["SRC1_DT_ID"] = value; }
        }

        /// <summary>
        /// データ1 定数
        /// </summary>
        public string Src1Const
        {
            get { return ToString(m_row["SRC1_CNST"]); }
            set { m_row["SRC1_CNST"] = value; }
        }

        /// <summary>
        /// 演算1 データタイプ
        /// </summary>
        public ushort Src1DataTypeCode
        {
            get{ return ToUInt16(m_row["SRC1_DT_TYP_CD"]);}
            set { m_row["SRC1_DT_TYP_CD"] = value; }
        }

        /// <summary>
        /// 演算種別コード
        /// </summary>
        public ushort OperationTypeCode
        {
            get{ return ToUInt16(m_row["OP_TYP_CD"]);}
            set { m_row["OP_TYP_CD"] = value; }
        }

        /// <summary>
        /// データ2 データ種類コード
        /// </summary>
        public ushort Src2ClassCode
        {
            get{ return ToUInt16(m_row["SRC2_CLS_CD"]);}
            set { m_row["SRC2_CLS_CD"] = value; }
        }

        /// <summary>
        /// データ2 データ タグID
        /// </summary>
        public ushort Src2DataTagId
        {
            get{ return ToUInt16(m_row["SRC2_DT_TG_ID"]);}
            set { m_row["SRC2_DT_TG_ID"] = value; }
        }

        /// <summary>
        /// データ2 データID
        /// </summary>
        public ushort Src2DataId
        {
            get{ return ToUInt16(m_row["SRC2_DT_ID"]);}
            set { m_row["SRC2_DT_ID"] = value; }
        }

        /// <summary>
        /// データ2 定数
        /// </summary>
        public string Src2Const
        {
            get { return ToString(m_row["SRC2_CNST"]); }
            set { m_row["SRC2_CNST"] = value; }
        }

        /// <summary>
        /// 演算2 データタイプ
        /// </summary>
        public ushort Src2DataTypeCode
        {
            get{ return ToUInt16(m_row["SRC2_DT_TYP_CD"]);}
            set { m_row["SRC2_DT_TYP_CD"] = value; }
        }

        /// <summary>
        /// 表示順番
        /// </summary>
        public ushort Order
        {
            get{ return ToUInt16(m_row["ODR"]);}
            set { m_row["ODR"] = value; }
        }

        /// <summary>
        /// 削除フラグ
        /// </summary>
        public ushort DeleteFlg
        {
            get{ return ToUInt16(m_row["DLT_FG"]);}
            set { m_row["DLT_FG"] = value; }
        }

        #endregion
		
        #region メンバ変数

        /// <summary>
        /// ジョブデータ
        /// </summary>
        private JobsColumnsData m_jobsData;

        /// <summary>
        /// アクションデータ
        /// </summary>
        private ActionsColumnsData m_actionsData;

        /// <summary>
        /// データ1 データ選択
        /// </summary>
        private DataSelectControl m_src1DataSelect;

        /// <summary>
        /// データ2 データ選択
        /// </summary>
        private DataSelectControl m_src2DataSelect;

        /// <summary>
        /// 出力 データ選択
        /// </summary>
        private DataSelectControl m_subDataSelect;

        #endregion

        #region メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OperationsColumnsData()
        {
            DataTable dt = new DataTable();
            // This builds a row with the OP schema and default job and action data. It creates no
            // DataSelectControl objects and sets no DataLinkHelper, so the checks, ChangeID and
            // GetDataVersion need an instance made by the row constructor.
            TableDefinition.CreateDataTable(1, "OP", out dt);
            Row = dt.NewRow();
            m_jobsData = new JobsColumnsData();
            m_actionsData = new ActionsColumnsData();
        }

        /// <summary>
        /// データテーブルを与えるコンストラクタ
        /// </summary>
        /// <param name="row">データテーブル</param>
        /// <param name="dataLinkHelper"></param>
        public OperationsColumnsData(DataRow row, DataLinkHelper dataLinkHelper)
        {
            Row = row;
            // Every DataSelectAnalyzer created by the checks and by GetDataVersion is built from
            // this helper.
            m_dataLinkHelper = dataLinkHelper;

            // Each control receives the row plus the names of its class, tag ID, data ID, constant
            // and data type columns. All three controls wrap the same row.
            m_src1DataSelect = new DataSelectControl(
                m_row, "SRC1_CLS_CD", "SRC1_DT_TG_ID", "SRC1_DT_ID", "SRC1_CNST", "SRC1_DT_TYP_CD", "SRC1_CLS_CD");
            m_src2DataSelect = new DataSelectControl(
                m_row, "SRC2_CLS_CD", "SRC2_DT_TG_ID", "SRC2_DT_ID", "SRC2_CNST", "SRC2_DT_TYP_CD", "SRC2_CLS_CD");
            // The output passes empty strings for the constant and data type columns, since this
            // class exposes no such columns for it.
            m_subDataSelect = new DataSelectControl(
                m_row, "SUB_CLS_CD", "SUB_DT_TG_ID", "SUB_DT_ID", string.Empty, string.Empty, "SUB_CLS_CD");
        }

        /// <summary>
        /// リスト取得
        /// </summary>
        /// <param name="dt">データを保持しているテーブル</param>
        /// <param name="dataLinkHelper">データ選択コントロールにリンク方法を保存するヘルパー</param>
        /// <returns>オペレーションズテーブル</returns>
        public static List<OperationsColumnsData> GetLists(DataTable dt, DataLinkHelper dataLinkHelper)
        {
            List<OperationsColumnsData> operations = new List<OperationsColumnsData>();

            // Every wrapper shares the same DataLinkHelper, and an empty table gives an empty
            // list.
            foreach (DataRow row in dt.Rows)
            {
                operations.Add(new OperationsColumnsData(row, dataLinkHelper));
            }

            return operations;
        }

        /// <summary>
        /// ID変更
        /// </summary>
        /// <param name="changeIDinfo">変更情報</param>
        public override void ChangeID(List<ChangedIDInfo> changeIDinfo)
        {
            // Action remapping runs before job remapping, so the action lookup sees JobId as it
            // was before this call. Swapping the two blocks would look actions up under the new
            // job ID.
            ActionsChangedIDInfo actionsChangedIDInfo = ActionsChangedIDInfo.GetActionChangedIDInfo(changeIDinfo);

            if (null != actionsChangedIDInfo)
            {
                // An action is matched on job, routine type and action ID together, and only
                // ActionId is replaced.
                if (actionsChangedIDInfo.GetNewID(JobId, RoutineTypeCode, ActionId))
                {
                    ActionId = actionsChangedIDInfo.NewActionID;
                }
            }

            JobsChangedIDInfo jobsChangedIDInfo = JobsChangedIDInfo.GetJobsChangedIDInfo(changeIDinfo);

            if (null != jobsChangedIDInfo)
            {
                // JobId is remapped only when the job entry matches it; otherwise it keeps its
                // value.
                if (jobsChangedIDInfo.GetNewID(JobId))
                {
                    JobId = jobsChangedIDInfo.NewJobID;
                }
            }

            // Each control then remaps the references held in its own columns, covering both
            // sources and the output.
            m_src1DataSelect.ChangeID(changeIDinfo);
            m_src2DataSelect.ChangeID(changeIDinfo);
            m_subDataSelect.ChangeID(changeIDinfo);
        }

        /// <summary>
        /// トリガースキャンバッファリング項目のチェック
        /// </summary>
        /// <returns></returns>
        public bool CheckTriggerBuffering()
        {
            bool isNoError = true;

            // The check applies only when the owning job uses trigger buffering. Otherwise the
            // result is true and m_errorInfo is not touched.
            if (m_jobsData.IsTriggerBuffering())
            {
                // This overload receives the job ID rather than a data-select control.
                isNoError = CheckDataSelectAndTriggerBuffering(JobId);
            }
            
            return isNoError;
        }

        /// <summary>
        /// 出力 データ種類コードのチェック
        /// </summary>
        /// <returns></returns>
        public bool CheckDstClassCode()
        {
            int count = m_errorInfo.Count();

            // The output is checked against two separate lists, and the source-only codes such as
            // 101 and 301 are not accepted here.
            List<ushort> validDevice = new List<ushort>() { 1, 2, 4, 3 };

            List<ushort> validVar = new List<ushort>() { 148, 149 };

            DataSelectAnalyzer.DataAttr dstAttr = DataSelectAnalyzer.DataAttr.Output;
            // Operation type 501 switches the output attribute to OutputMultiShare; every other
            // type checks it as a plain Output.
            if (OperationTypeCode == 501)
            {
                dstAttr = DataSelectAnalyzer.DataAttr.OutputMultiShare;
            }

            DataSelectAnalyzer analyzer = new DataSelectAnalyzer(m_dataLinkHelper);
            if (false == analyzer.CheckDataSelect(m_subDataSelect, validDevice, null, validVar, dstAttr))
            {
                // On failure, the analyzer's own error details are added to m_errorInfo for this
                // row.
                m_errorInfo.Add(analyzer.GetErrorInfo(), this);
            }

            if (m_jobsData.IsTriggerBuffering())
            {
                // The return value is ignored, but any errors the call records in m_errorInfo
                // still make this method return false through the count comparison.
                CheckDataSelectAndTriggerBuffering(m_subDataSelect);
            }

            // This runs even when earlier checks failed, so one call can record several errors for
            // the output.
            CheckHighSpeedAccess(m_subDataSelect);

            return (count == m_errorInfo.Count());
        }

        /// <summary>
        /// 演算種別コードのチェック
        /// </summary>
        /// <returns></returns>
        public bool CheckOperationTypeCode()
        {
            int count = m_errorInfo.Count();
            // Type code 0 records error 9474 against OP_TYP_CD. Any non-zero value passes here and
            // is checked against the operands in CheckOperation.
            if (OperationTypeCode == 0)
            {
                m_errorInfo.Add(9474, this, "OP_TYP_CD");
            }
            return (count == m_errorInfo.Count());
        }

        /// <summary>
        /// データ1 データ種類 チェック
        /// </summary>
        /// <returns></returns>
        public bool CheckSrc1ClassCode()
        {
            // Both source checks share CheckSrcClassCode, which tells the two sources apart by
            // column name.
            return CheckSrcClassCode(m_src1DataSelect);
        }

        /// <summary>
        /// データ2 データ種類 チェック
        /// </summary>
        /// <returns></returns>
        public bool CheckSrc2ClassCode()
        {
            return CheckSrcClassCode(m_src2DataSelect);
        }

        /// <summary>
        /// データ1・データ2 データ種類 チェック
        /// </summary>
        /// <returns></returns>
        private bool CheckSrcClassCode(DataSelectControl dataSelectControl)
        {
            int count = m_errorInfo.Count();

            List<ushort> validSrc;
            // The column name decides which source is being checked. Source 1 gets the shorter
            // list, and source 2 also accepts codes 0, 301 and 302.
            if (m_src1DataSelect.ColumnName == dataSelectControl.ColumnName)
            {
                validSrc = new List<ushort>() { 1, 2, 4, 3, 101, 203, 204, 206 };
            }
            else
            {
                validSrc = new List<ushort>() { 0, 1, 2, 4, 3, 101, 203, 204, 206, 301, 302 };
            }

            DataSelectAnalyzer.DataAttr dataAttr = DataSelectAnalyzer.DataAttr.Input;
            // As with the output, type 501 selects the multi-share input attribute.
            if (OperationTypeCode == 501)
            {
                dataAttr = DataSelectAnalyzer.DataAttr.InputMultiShare;
            }

            // データ選択制御条件：データ選択が指定可能なデータ種類の指定
            DataSelectAnalyzer analyzer = new DataSelectAnalyzer(m_dataLinkHelper);
            if (false == analyzer.CheckDataSelect(dataSelectControl, validSrc, null, null, dataAttr))
            {
                m_errorInfo.Add(analyzer.GetErrorInfo(), this);
            }

            // The high-speed check runs after the class-code check whatever its outcome, so errors
            // from both can be recorded in one call.
            CheckHighSpeedAccess(dataSelectControl);

            return (count == m_errorInfo.Count());
        }

        /// <summary>
        /// 演算種別チェック
        /// </summary>
        /// <returns></returns>
        public bool CheckOperation()
        {
            int count = m_errorInfo.Count();

            DataSelectAnalyzer analyzer = new DataSelectAnalyzer(m_dataLinkHelper);
            // This cross-checks the two sources and the output against the operation type, unlike
            // the single-operand checks above.
            if (false == analyzer.CheckDataCompare(m_src1DataSelect, m_src2DataSelect, m_subDataSelect, OperationTypeCode))
            {
                m_errorInfo.Add(analyzer.GetErrorInfo(), this);
            }

            return (count == m_errorInfo.Count());
        }

        /// <summary>
        /// 項目単体チェック・相関チェック
        /// </summary>
        /// <returns></returns>
        public override bool CheckValidity()
        {
            // Order matters because && stops at the first false. CheckOperation runs only after
            // every operand and the type code have passed, so it never sees a zero type code.
            // CheckTriggerBuffering is not part of this chain.
            return CheckSrc1ClassCode() &&
                CheckSrc2ClassCode() &&
                CheckOperationTypeCode() &&
                CheckDstClassCode() &&
                CheckOperation();
        }

        /// <summary>
        /// 有効なデータ選択コントロールの取得
        /// </summary>
        /// <param name="mode">モード</param>
        /// <returns>有効なデータ選択（なければ０個）</returns>
        protected override List<DataSelectControl> GetValidDataSelectControl(
            DataSelectMode mode = DataSelectMode.Valid)
        {
            List<DataSelectControl> controls = new List<DataSelectControl>();

            // Invalid mode yields an empty list. Any other mode, including the default Valid,
            // returns source 1, source 2 and the output in that order.
            if (mode != DataSelectMode.Invalid)
            {
                controls.Add(m_src1DataSelect);
                controls.Add(m_src2DataSelect);
                controls.Add(m_subDataSelect);
            }
            return controls;
        }

        /// <summary>
        /// 書込み可能かつ有効なデータ選択コントロールの取得
        /// </summary>
        /// <returns>有効なデータ選択（なければ０個）</returns>
        protected override List<DataSelectControl> GetValidWriteDataSelectControl()
        {
            List<DataSelectControl> controls = new List<DataSelectControl>();

            // The default Valid mode is used, so all three controls are candidates before
            // filtering.
            List<DataSelectControl> validControls = GetValidDataSelectControl();
            foreach (DataSelectControl c in validControls)
            {
                // Only the output control is treated as writable, so the result holds just that
                // control.
                if (c.ColumnName == m_subDataSelect.ColumnName)
                {
                    controls.Add(c);
                }
            }

            return controls;
        }

        /// <summary>
        /// 通信情報定義と割込みイベント通信情報の高速アクセス対象チェック
        /// </summary>
        /// <param name="control">チェックしたいデータ選択コントロール</param>
        /// <returns>true:高速アクセス対象、false:高速アクセス非対象</returns>
        protected override bool IsHighSpeedAccessControl(DataSelectControl control)
        {
            bool ret = false;

            // All three conditions are needed: a monitoring-target job, a device tag and a control
            // other than the output. The output is therefore never treated as a high-speed access
            // target.
            if (m_jobsData.IsMonitoringTargetDataJob()
                && control.IsDeviceTag()
                && control.ColumnName != m_subDataSelect.ColumnName)
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// このデータが使用している機能のデータバージョンを取得
        /// </summary>
        /// <returns>データバージョン</returns>
        public override DataVersion GetDataVersion()
        {
            DataVersion ret = new DataVersion();

            // 下位デバイスタグ
            DataSelectAnalyzer analyzer = new DataSelectAnalyzer(m_dataLinkHelper);
            // An array device tag selected as the output marks the extended array function as
            // used.
            if (true == analyzer.IsArrayDeviceTag(m_subDataSelect))
            {
                ret.SetUsedFuncion(DataVersion.FunctionNo.ExtendedFunctionArry);
            }

            // 演算1システム変数
            if (true == m_src1DataSelect.IsSystemVariables() &&
                100 <= m_src1DataSelect.DataId &&
                147 >= m_src1DataSelect.DataId)
            {
                // A source that is a system variable with DataId from 100 to 147 inclusive marks
                // the reset-request function. For example, DataId 120 sets it and 148 does not.
                ret.SetUsedFuncion(DataVersion.FunctionNo.swResetRequestFunction);
            }
            // 演算2システム変数
            if (true == m_src2DataSelect.IsSystemVariables() &&
                100 <= m_src2DataSelect.DataId &&
                147 >= m_src2DataSelect.DataId)
            {
                // Source 2 follows the same inclusive range rule and marks the same function.
                ret.SetUsedFuncion(DataVersion.FunctionNo.swResetRequestFunction);
            }

            return ret;
        }

        #endregion

    }
}
