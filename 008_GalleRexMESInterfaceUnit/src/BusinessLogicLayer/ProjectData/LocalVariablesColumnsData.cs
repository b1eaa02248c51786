/*
 * Wraps one row of the LCL_VAR table as typed properties for a local variable's ID, name, data
 * type, string size, default value, comment, order and delete flag. An instance is made from a
 * fresh row or an existing one, and GetLists wraps a whole table. ChangeID remaps the variable's
 * ID when local variable IDs are renumbered. Each Check method appends to the shared m_errorInfo
 * and returns true only if it added nothing. CheckValidity chains those checks so the first
 * failure stops the rest.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// ローカル変数テーブルのカラムアクセサクラス
    /// </summary>
    internal class LocalVariablesColumnsData : ColumnsData
    {
        #region アクセス関数(property)
        /// <summary>
        /// ローカル変数ID
        /// </summary>
        public ushort LocalVariableId
        {
            // Reads convert the cell through the base helpers and writes go back into the same
            // row, so the row is the only state.
            get { return ToUInt16(m_row["LCL_VAR_ID"]); }
            set { m_row["LCL_VAR_ID"] = value; }
        }

        /// <summary>
        /// ローカル変数名
        /// </summary>
        public string LocalVariableName
        {
            get { return ToString(m_row["LCL_VAR_NM"]); }
            set { m_row["LCL_VAR_NM"] = value; }
        }

        /// <summary>
        /// データタイプ
        /// </summary>
        public ushort DataTypeCode
        {
            get { return ToUInt16(m_row["DT_TYP_CD"]); }
            set { m_row["DT_TYP_CD"] = value; }
        }

        /// <summary>
        /// 文字列サイズ
        /// </summary>
        public ushort StringSize
        {
            get { return ToUInt16(m_row["STR_SZ"]); }
            set { m_row["STR_SZ"] = value; }
        }

        /// <summary>
        /// 初期値
        /// </summary>
        public string DefaultValue
        {
            get { return ToString(m_row["DFLT_VL"]); }
            set { m_row["DFLT_VL"] = value; }
        }

        /// <summary>
        /// コメント
        /// </summary>
        public string Comment
        {
            get { return ToString(m_row["CMMNT"]); }
            set { m_row["CMMNT"] = value; }
        }

        /// <summary>
        /// 表示順番
        /// </summary>
        public ushort Order
        {
            get { return ToUInt16(m_row["ODR"]); }
            set { m_row["ODR"] = value; }
        }

        /// <summary>
        /// 削除フラグ
        /// </summary>
        public ushort DeleteFlg
        {
            get { return ToUInt16(m_row["DLT_FG"]); }
            set { m_row["DLT_FG"] = value; }
        }

        /// <summary>
        /// ユニーク名
        /// </summary>
        public override string UniqueName
        {
            // The variable name serves as the unique name, backed by the LCL_VAR_NM column that
            // UniqueNameColumnsName reports.
            get { return LocalVariableName; }
        }

        /// <summary>
        /// ユニーク名カラム名
        /// </summary>
        public override string UniqueNameColumnsName
        {
            get { return "LCL_VAR_NM"; }
        }
        
        #endregion

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LocalVariablesColumnsData()
        {
            DataTable dt = new DataTable();
            // The out parameter replaces the empty table. NewRow gives a row with the LCL_VAR
            // schema that is not added to the table's Rows.
            TableDefinition.CreateDataTable(1, "LCL_VAR", out dt);
            Row = dt.NewRow();
        }

        /// <summary>
        /// データテーブルを与えるコンストラクタ
        /// </summary>
        /// <param name="row">データテーブル</param>
        public LocalVariablesColumnsData(DataRow row)
        {
            Row = row;
        }

        /// <summary>
        /// リスト取得
        /// </summary>
        /// <param name="dt">データを保持しているテーブル</param>
        /// <returns>データテーブル</returns>
        public static List<LocalVariablesColumnsData> GetLists(DataTable dt)
        {
            List<LocalVariablesColumnsData> localVariables = new List<LocalVariablesColumnsData>();

            // One wrapper is made per row, in table order, and an empty table gives an empty list.
            foreach (DataRow row in dt.Rows)
            {
                localVariables.Add(new LocalVariablesColumnsData(row));
            }

            return localVariables;
        }

        /// <summary>
        /// ID変更
        /// </summary>
        /// <param name="changeIDinfo">変更情報</param>
        public override void ChangeID(List<ChangedIDInfo> changeIDinfo)
        {
            // This picks the local-variable entry out of the change list. When there is none, the
            // ID is left untouched.
            LocalVariablesChangedIDInfo localVariablesChangedIDInfo = LocalVariablesChangedIDInfo.GetLocalVariablesChangedIDInfo(changeIDinfo);

            if (null != localVariablesChangedIDInfo)
            {
                // Only an ID that GetNewID matches is replaced, using the NewLocalVariableID read
                // right after; unmatched IDs keep their value.
                if (localVariablesChangedIDInfo.GetNewID(LocalVariableId))
                {
                    LocalVariableId = localVariablesChangedIDInfo.NewLocalVariableID;
                }
            }
        }

        /// <summary>
        /// ローカル変数名チェック
        /// </summary>
        /// <returns>true:チェックOK、false:チェックNG</returns>
        public bool CheckLocalVariableName()
        {
            int count = m_errorInfo.Count();
            // A null or empty name records error 9474 against LCL_VAR_NM.
            if (String.IsNullOrEmpty(LocalVariableName))
            {
                m_errorInfo.Add(9474, this, "LCL_VAR_NM");
            }
            return (count == m_errorInfo.Count());
        }

        /// <summary>
        /// データタイプ チェック
        /// </summary>
        /// <returns>true:チェックOK、false:チェックNG</returns>
        public bool CheckDataTypeCode()
        {
            int count = m_errorInfo.Count();
            // The code must pass AttributeHelper.Check under the LOCAL_VARIABLE_DATA_TYPE key;
            // otherwise error 9473 is recorded against DT_TYP_CD.
            if (false == AttributeHelper.Check("LOCAL_VARIABLE_DATA_TYPE", DataTypeCode))
            {
                m_errorInfo.Add(9473, this, "DT_TYP_CD");
            }
            return (count == m_errorInfo.Count());
        }

        /// <summary>
        /// 文字列サイズチェック
        /// </summary>
        /// <returns>true:チェックOK、false:チェックNG</returns>
        public bool CheckStringSize()
        {
            int count = m_errorInfo.Count();
            // The size is checked only for string data types; every other type accepts any STR_SZ
            // value.
            if (DataType.IsString(DataTypeCode))
            {
                // Because StringSize is unsigned, the first test can only catch 0, which leaves an
                // allowed range of 1 to 255. So 0 and 256 fail, while 1 and 255 pass.
                if (0 >= StringSize || 255 < StringSize)
                {
                    m_errorInfo.Add(9473, this, "STR_SZ");
                }
            }
            return (count == m_errorInfo.Count());
        }

        /// <summary>
        /// 初期値チェック
        /// </summary>
        /// <returns>true:チェックOK、false:チェックNG</returns>
        public bool CheckDefaultValue()
        {
            int count = m_errorInfo.Count();

            // データタイプが整数の場合の初期値の形式チェック
            if (DataType.IsInteger(DataTypeCode))
            {
                // Integer types need a default that IsInteger accepts, or error 9473 is recorded
                // against DFLT_VL.
                if (false == IsInteger(DefaultValue))
                {
                    m_errorInfo.Add(9473, this, "DFLT_VL");
                }
            }

            // データタイプが実数の場合の初期値の形式チェック
            if (DataType.IsFloat(DataTypeCode))
            {
                // Float types accept anything that either IsInteger or IsFloat accepts, so a whole
                // number is a valid float default. Types that are neither integer nor float get no
                // default-value check at all.
                if (false == IsInteger(DefaultValue) && false == IsFloat(DefaultValue))
                {
                    m_errorInfo.Add(9473, this, "DFLT_VL");
                }
            }

            return (count == m_errorInfo.Count());
        }

        /// <summary>
        /// 項目単体チェック・相関チェック
        /// </summary>
        /// <returns>true:不正値なし、false:不正値あり</returns>
        public override bool CheckValidity()
        {
            // The && chain stops at the first failing check. An empty name therefore leaves the
            // data type, size and default unchecked, and only one error is recorded.
            return CheckLocalVariableName() &&
                CheckDataTypeCode() &&
                CheckStringSize() &&
                CheckDefaultValue(); 
        }

        #endregion
    }
}
