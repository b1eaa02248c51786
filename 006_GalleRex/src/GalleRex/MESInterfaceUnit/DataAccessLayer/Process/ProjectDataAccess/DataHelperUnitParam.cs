/*
 * Builds the records the unit receives for variables and action parameters from the tool's project
 * data views. GetUnitVariables turns the local rows and then the global rows into UnitVariable
 * records, writing each initial value into a per-class stream and recording where that value
 * starts. The per-action methods each build a key from job, routine type and action, find the
 * matching rows and pass every parameter through AddUnitParam. AddUnitParam skips unset entries
 * and numbers the rest from 1, using one counter shared by all parameter groups of an action.
 * UnitConst ties the routine, action and communication codes used here to the tool's code values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Values;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// ユニット向けテーブル作成で参照するツールの設定値
    /// </summary>
    internal static class UnitConst
    {
        /// <summary>
        /// Same value as CM.Result.OK, so a method returning it reports success in the same terms
        /// as the other data access methods.
        /// </summary>
        internal const UInt16 FUNCRESULT_SUCCEED = CM.Result.OK;

        internal enum RoutineTypeCode : ushort
        {
            /// <summary>
            /// 外部通信を行うメインルーチン(Parser.Actions.Routine.ExternalCom と同じ)
            /// </summary>
            ResultProc = PD.Tool.Code.ROUTINE_TYPE.MAIN,
        }

        /// <summary>
        /// Each member takes its number from the matching PD.Tool.Code value, so casting a tool
        /// code read from project data to these enums gives the named member without a lookup
        /// table.
        /// </summary>
        internal enum ActType : ushort
        {
            DataBase = PD.Tool.Code.ACTION_TYPE.DB_COM,
            ExternalCom = PD.Tool.Code.ACTION_TYPE.EXTERNAL_COM,
            Operation = PD.Tool.Code.ACTION_TYPE.OPERATION,
        }

        internal enum DBComType : ushort
        {
            StoredProc = PD.Tool.Code.COMMUNICATION_TYPE.PROCEDURE,
        }
    }

    /// <summary>
    /// データアクセス層で、ユニット向けの変数・アクションパラメータを作成するクラス
    /// </summary>
    public partial class DataHelper
    {
        /// <summary>
        /// ユニット送信データ取得処理（変数）
        /// ローカル変数とグローバル変数の変数テーブルを作成し、初期値を変数マスタ用のストリームに書き込む
        /// </summary>
        internal UInt16 GetUnitVariables(Boolean isOneshot, out Type tableType, out List<object> unitTable,
            out Boolean isVarLen, out List<UnitVariableData> varData, out Type preType, out object preData,
            ref DataSet errorInfo)
        {
            // The variable table has no variable-length part and no pre-data, so WriteTable only
            // marshals the fixed-size UnitVariable records for it.
            tableType = typeof(UnitVariable);
            isVarLen = false;
            varData = null;
            preType = null;
            preData = null;
            unitTable = new List<object>();

            // New streams on every call start both initial-value areas at offset 0, so a repeated
            // call does not append to values written earlier.
            m_localVarInitValStream = new MemoryStream();
            m_globalVarInitValStream = new MemoryStream();
            // Local variables go first, so their records come before the global ones in unitTable.
            // Each class has its own stream and therefore its own offsets counted from 0.
            AddUnitVariables(m_localVariables, "LCL_VAR_ID", PD.Unit.Code.DATA_CLASS.LOCAL_VAR, ref m_localVarInitValStream, unitTable);
            AddUnitVariables(m_globalVariables, "GLBL_VAR_ID", PD.Unit.Code.DATA_CLASS.GLOBAL_VAR, ref m_globalVarInitValStream, unitTable);
            return CM.Result.OK;
        }

        /// <summary>
        /// 変数の行から変数テーブルのレコードを作り、初期値をストリームに書き込む
        /// </summary>
        private void AddUnitVariables(DataView variables, string idColumn, byte dataClass, ref MemoryStream initValStream, List<object> unitTable)
        {
            // A missing view adds no records and leaves the stream empty.
            if (null == variables)
            {
                return;
            }
            foreach (DataRowView row in variables)
            {
                UnitVariable unit = new UnitVariable();
                // IDs in the view start at 1 while the unit numbers from 0, so ID 1 becomes 0. In
                // an unchecked context an ID of 0 would wrap to 65535.
                unit.variableID = (UInt16)(row.Row.Field<UInt16>(idColumn) - 1);
                unit.dataClass = dataClass;
                unit.dataType = Parser.ToUnit.Data_Type[row.Row.Field<UInt16>("DT_TYP_CD")];
                unit.stringSize = row.Row.Field<UInt16>("STR_SZ");
                // The stream length is taken before writing, so the offset points at this
                // variable's initial value. For example, if the first value takes 4 bytes, the
                // second variable gets offset 4.
                unit.offset = (UInt16)initValStream.Length;
                // The default value is written from its text form using the unit data type looked
                // up above, so that type must be resolved before this call.
                Parser.WriteConstToMemoryStream(ref initValStream, row["DFLT_VL"].ToString(), unit.dataType);
                unitTable.Add(unit);
            }
        }

        /// <summary>
        /// DB通信の通知内容定義のうち、複数レコード時の通知、なければオーバーフロー時の通知を取得する
        /// </summary>
        private DataRowView[] FilterMultiRecordOrOverflow(byte jobID, byte routineTypeCode, byte actionID, out bool isOverflow, out bool isMulti)
        {
            // Multi-record notices take precedence, and overflow notices are looked up only when
            // no multi-record row exists. At most one of the two flags is true, and both are false
            // when the returned array is empty.
            DataRowView[] rows = m_DBNoticeDataK4.FindRows(new object[] { jobID, routineTypeCode, actionID, PD.Tool.Code.DB_NOTICE.MULTI_RECORD });
            isMulti = (0 < rows.Length);
            isOverflow = false;
            if (!isMulti)
            {
                rows = m_DBNoticeDataK4.FindRows(new object[] { jobID, routineTypeCode, actionID, PD.Tool.Code.DB_NOTICE.OVERFLOW });
                isOverflow = (0 < rows.Length);
            }
            return rows;
        }

        /// <summary>
        /// 他サーバ通信アクションのパラメータ（割付け、抽出条件、通知内容）を追加する
        /// </summary>
        private void AddUnitDBComParam(bool isOneshot, byte jobID, byte routineTypeCode, byte actionID, byte unitActionID, ref List<object> unitTable)
        {
            object[] key = new object[] { jobID, routineTypeCode, actionID };
            // Find returns -1 when no communication row has this key, and indexing the view with
            // -1 throws, so the action must have its DB communication row.
            ushort comTypeCode = m_DBCommunications[m_DBCommunications.Find(key)].Row.Field<UInt16>("COM_TYP_CD");
            // One counter runs through allocations, extraction conditions and notices, in that
            // order. With 2, 1 and 1 set entries, the IDs are 1 and 2, then 3, then 4.
            ushort paramID = 0;
            AddUnitParamRows(isOneshot, unitActionID, ref paramID, m_allocationsK3, key, "ALLOC", comTypeCode, unitTable);
            AddUnitParamRows(isOneshot, unitActionID, ref paramID, m_whereConditionsK3, key, "CMPRNG", comTypeCode, unitTable);
            AddUnitParamRows(isOneshot, unitActionID, ref paramID, m_DBNoticeDataK3, key, "DST", comTypeCode, unitTable);
        }

        /// <summary>
        /// ストアドプロシージャ呼出しのパラメータ（引数、出力値の格納先）を追加する
        /// </summary>
        private void AddUnitStoredProcParam(bool isOneshot, byte jobID, byte routineTypeCode, byte actionID, byte unitActionID, ref List<object> unitTable)
        {
            object[] key = new object[] { jobID, routineTypeCode, actionID };
            DataRowView dbCom = m_DBCommunications[m_DBCommunications.Find(key)];
            ushort comTypeCode = dbCom.Row.Field<UInt16>("COM_TYP_CD");
            ushort paramID = 0;
            AddUnitParamRows(isOneshot, unitActionID, ref paramID, m_allocationsK3, key, "ALLOC", comTypeCode, unitTable);
            // The stored value's destination is added only when its notice flag is 1. It comes
            // after all allocations, so it takes the next ID.
            if (1 == dbCom.Row.Field<UInt16>("STRD_VL_NTC_FG"))
            {
                AddUnitParam(isOneshot, unitActionID, ref paramID, dbCom.Row, "STRD_VL", comTypeCode, unitTable);
            }
        }

        /// <summary>
        /// 外部通信アクションのパラメータ（取得内容の格納先、ベースライン、通知内容）を追加する
        /// </summary>
        private void AddUnitExternalComParam(bool isOneshot, byte jobID, byte routineTypeCode, byte actionID, byte unitActionID, ref List<object> unitTable)
        {
            object[] key = new object[] { jobID, routineTypeCode, actionID };
            DataRowView extCom = m_externalCommunications[m_externalCommunications.Find(key)];
            ushort paramID = 0;
            // The result and baseline entries are added only when their flags are 1. If no result
            // is added, the baseline takes ID 1, and the return-value-mismatch notices follow from
            // the next number.
            if (1 == extCom.Row.Field<UInt16>("RSLT_FG"))
            {
                // External communication parameters pass 0 as the communication type, while the DB
                // cases pass COM_TYP_CD.
                AddUnitParam(isOneshot, unitActionID, ref paramID, extCom.Row, "RSLT", 0, unitTable);
            }
            if (1 == extCom.Row.Field<UInt16>("JDGMNT_FG"))
            {
                AddUnitParam(isOneshot, unitActionID, ref paramID, extCom.Row, "BSLN", 0, unitTable);
            }
            AddUnitParamRows(isOneshot, unitActionID, ref paramID, m_externalNoticeDataK4,
                             new object[] { jobID, routineTypeCode, actionID, PD.Tool.Code.EXTERNAL_NOTICE.RETURN_VALUE_UNMATCH }, "DST", 0, unitTable);
        }

        /// <summary>
        /// 演算アクションのパラメータ（格納先、演算要素１、演算要素２）を追加する
        /// </summary>
        private void AddUnitOperationParam(bool isOneshot, byte jobID, byte routineTypeCode, byte actionID, byte unitActionID, ref List<object> unitTable)
        {
            ushort paramID = 0;
            // Without an operations view, no parameters are added.
            if (null == m_operationsK3)
            {
                return;
            }
            // Each operation row yields the destination, the first operand and the second operand,
            // in that order. The counter keeps running across rows, so with all three set, the
            // second row starts at ID 4.
            foreach (DataRowView row in m_operationsK3.FindRows(new object[] { jobID, routineTypeCode, actionID }))
            {
                AddUnitParam(isOneshot, unitActionID, ref paramID, row.Row, "SUB", 0, unitTable);
                AddUnitParam(isOneshot, unitActionID, ref paramID, row.Row, "SRC1", 0, unitTable);
                AddUnitParam(isOneshot, unitActionID, ref paramID, row.Row, "SRC2", 0, unitTable);
            }
        }

        /// <summary>
        /// ビューの該当行ごとにパラメータを追加する
        /// </summary>
        private void AddUnitParamRows(bool isOneshot, byte unitActionID, ref ushort paramID, DataView view, object[] key, string prefix, ushort comTypeCode, List<object> unitTable)
        {
            if (null == view)
            {
                return;
            }
            // FindRows matches the key against the view's sort columns, so the view must be sorted
            // on as many columns as the key has, in the same order.
            foreach (DataRowView row in view.FindRows(key))
            {
                AddUnitParam(isOneshot, unitActionID, ref paramID, row.Row, prefix, comTypeCode, unitTable);
            }
        }

        /// <summary>
        /// 行の「prefix_CLS_CD / _DT_TG_ID / _DT_ID / _CNST / _DT_TYP_CD」が指すデータをパラメータとして追加する
        /// </summary>
        private void AddUnitParam(bool isOneshot, byte unitActionID, ref ushort paramID, DataRow row, string prefix, ushort comTypeCode, List<object> unitTable)
        {
            ushort classCode = row.Field<UInt16>(prefix + "_CLS_CD");
            // The method returns before the increment, so unset entries use no ID and the numbers
            // stay consecutive.
            if (PD.Tool.Code.DATA_CLASS.NOT_SET == classCode)
            {
                return;
            }
            // The constant and data-type columns are optional; a table without them gives an empty
            // constant and type 0.
            string constData = row.Table.Columns.Contains(prefix + "_CNST") ? row[prefix + "_CNST"].ToString() : string.Empty;
            ushort typeConst = row.Table.Columns.Contains(prefix + "_DT_TYP_CD") ? row.Field<UInt16>(prefix + "_DT_TYP_CD") : (ushort)0;

            UnitActParam param = new UnitActParam();
            // One-shot data carries job ID 0 in every parameter. Otherwise the row's JB_ID is
            // narrowed to a byte.
            param.jobID = isOneshot ? (byte)0 : (byte)row.Field<UInt16>("JB_ID");
            param.actionID = unitActionID;
            // The pre-increment makes an action's first parameter 1 and leaves the caller's
            // counter ready for the next call.
            param.paramID = ++paramID;
            SetUnitNoticeValue(ref param, classCode, row.Field<UInt16>(prefix + "_DT_TG_ID"), row.Field<UInt16>(prefix + "_DT_ID"),
                               constData, typeConst, 0, 0, comTypeCode);
            unitTable.Add(param);
        }
    }
}
