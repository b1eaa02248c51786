/*
 * Wraps one GLBL_VAR row as typed properties that read and write the row's columns directly, with
 * the variable name as the unique key. Each check adds numbered errors to m_errorInfo and reports
 * success only when none were added. CheckValidity runs the name, data type, string length and
 * default value checks in that order and stops at the first failure. ChangeID moves the variable
 * to a new ID when the given change list holds a mapping for it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// グローバル変数カラムデータクラス
    /// </summary>
    internal class GlobalVariablesColumnsData : ColumnsData
    {
        #region プロパティ

        /// <summary>
        /// グローバル変数ID
        /// </summary>
        public ushort GlobalVariableId
        {
            get { return ToUInt16(m_row["GLBL_VAR_ID"]); }
            set { m_row["GLBL_VAR_ID"] = value; }
        }

        /// <summary>
        /// グローバル変数名
        /// </summary>
        public String GlobalVariableName
        {
            get { return ToString(m_row["GLBL_VAR_NM"]); }
            set { m_row["GLBL_VAR_NM"] = value; }
        }

        /// <summary>
        /// データタイプコード
        /// </summary>
        public ushort DataTypeCode
        {
            get { return ToUInt16(m_row["DT_TYP_CD"]); }
            set { m_row["DT_TYP_CD"] = value; }
        }

        /// <summary>
        /// 文字列長
        /// </summary>
        public ushort StringSize
        {
            get { return ToUInt16(m_row["STR_SZ"]); }
            set { m_row["STR_SZ"] = value; }
        }

        /// <summary>
        /// 初期値
        /// </summary>
        public String DefaultValue
        {
            get { return ToString(m_row["DFLT_VL"]); }
            set { m_row["DFLT_VL"] = value; }
        }

        /// <summary>
        /// コメント
        /// </summary>
        public String Comment
        {
            get { return ToString(m_row["CMMNT"]); }
            set { m_row["CMMNT"] = value; }
        }

        /// <summary>
        /// 順序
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
        /// ユニーク名称
        /// </summary>
        public override string UniqueName
        {
            get { return GlobalVariableName; }
        }

        /// <summary>
        /// ユニークキーの変数名
        /// </summary>
        public override string UniqueNameColumnsName
        {
            get { return "GLBL_VAR_NM"; }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// コンストラクタ（初期値ロード用）
        /// </summary>
        public GlobalVariablesColumnsData()
        {
            DataTable dtWk;
            TableDefinition.CreateDataTable(1, "GLBL_VAR", out dtWk);
            // Builds a detached blank row from the GLBL_VAR definition for loading default values.
            Row = dtWk.NewRow();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="row">行情報</param>
        public GlobalVariablesColumnsData(DataRow row)
        {
            Row = row;
        }

        /// <summary>
        /// リストに変換
        /// </summary>
        /// <param name="dt">データ</param>
        /// <returns>データリスト</returns>
        public static List<GlobalVariablesColumnsData> GetLists(DataTable dt)
        {
            List<GlobalVariablesColumnsData> lists = new List<GlobalVariablesColumnsData>();
            foreach (DataRow row in dt.Rows)
            {
                lists.Add(new GlobalVariablesColumnsData(row));
            }
            return lists;
        }

        /// <summary>
        /// ID変更処理
        /// </summary>
        /// <param name="changeIDinfo">ID変更情報</param>
        public override void ChangeID(List<ChangedIDInfo> changeIDinfo)
        {
            // The helper picks the global variable change info out of the list. When there is
            // none, the ID is left unchanged.
            GlobalVariablesChangedIDInfo globalVariablesChangeInfo = GlobalVariablesChangedIDInfo.GetGlobalVariablesChangedIDInfo(changeIDinfo);
            if (globalVariablesChangeInfo != null)
            {
                // When GetNewID reports a mapping for the current ID, the target is read from
                // NewGlobalVariableID and written to the row.
                if (globalVariablesChangeInfo.GetNewID(GlobalVariableId))
                {
                    GlobalVariableId = globalVariablesChangeInfo.NewGlobalVariableID;
                }
            }
        }

        #region データチェック

        /// <summary>
        /// グローバル変数名チェック
        /// </summary>
        public bool CheckGlobalVariableName()
        {
            int errorCount = m_errorInfo.Count();
            // Both a null name and an empty name fail this check.
            if (string.IsNullOrEmpty(GlobalVariableName))
            {
                m_errorInfo.Add(9474, this, "GLBL_VAR_NM");
            }
            return errorCount == m_errorInfo.Count();
        }

        /// <summary>
        /// データタイプコードチェック
        /// </summary>
        public bool CheckDataTypeCode()
        {
            int errorCount = m_errorInfo.Count();
            // The code must be one the attribute table lists under GLOBAL_VARIABLE_DATA_TYPE.
            if (!AttributeHelper.Check("GLOBAL_VARIABLE_DATA_TYPE", DataTypeCode))
            {
                m_errorInfo.Add(9473, this, "DT_TYP_CD");
            }
            return errorCount == m_errorInfo.Count();
        }

        /// <summary>
        /// 文字列長チェック
        /// </summary>
        public bool CheckStringSize()
        {
            int errorCount = m_errorInfo.Count();
            if (DataType.IsString(DataTypeCode))
            {
                // Only string types are limited, to a length of 1 to 255, so 0 and 256 fail. Other
                // types keep whatever length is stored.
                if ((0 >= StringSize) || (255 < StringSize)) 
                {
                    m_errorInfo.Add(9473, this, "STR_SZ");
                }
            }
            return errorCount == m_errorInfo.Count();
        }

        /// <summary>
        /// 初期値チェック
        /// </summary>
        public bool CheckDefaultValue()
        {
            int errorCount = m_errorInfo.Count();
            // 整数
            if (DataType.IsInteger(DataTypeCode))
            {
                // Integer types need integer text. Float types accept integer or float text, so
                // "3" passes for a float variable but fails nowhere.
                if (!IsInteger(DefaultValue))
                {
                    m_errorInfo.Add(9473, this, "DFLT_VL");
                }
            }
            // 実数
            if (DataType.IsFloat(DataTypeCode))
            {
                if ((!IsInteger(DefaultValue)) && (!IsFloat(DefaultValue)))
                {
                    m_errorInfo.Add(9473, this, "DFLT_VL");
                }
            }
            return errorCount == m_errorInfo.Count();
        }
        
        /// <summary>
        /// データの妥当性をチェック
        /// </summary>
        /// <returns>true:妥当である、false:妥当でない</returns>
        public override bool CheckValidity()
        {
            // && short-circuits, so once a check fails the later ones do not run and only that
            // check's errors are added.
            return ((CheckGlobalVariableName())
                && (CheckDataTypeCode())
                && (CheckStringSize())
                && (CheckDefaultValue()));
        }

        #endregion

        #endregion
    }
}
