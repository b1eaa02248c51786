/*
 * Gives typed access to one DataRow of the system variable table. Each property reads or writes a
 * fixed column, converting numbers with ColumnsData.ToUInt16 and text with ColumnsData.ToString.
 * The parameterless constructor creates a fresh row from the schema that
 * TableDefinition.CreateDataTable builds. The other constructor wraps a row that already exists,
 * so setters then write into that row's table. GetLists wraps a whole table, and ChangeID rewrites
 * the system variable ID when a remap entry for it exists.
 */
using System.Collections.Generic;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// システム変数テーブルの、テーブルレコードのカラム値のラッパクラス
    /// </summary>
    internal class SystemVariablesColumnsData : ColumnsData
    {
        /// <summary>
        /// システム変数IDを取得、設定する。
        /// </summary>
        public ushort SystemVariableId { 
            get
            {
                return ColumnsData.ToUInt16(this.m_row["SYS_VAR_ID"]);  
            }
            set
            {
                // Setters write straight into the row. For a wrapper from GetLists that row
                // belongs to the source table, so the change shows there at once.
                this.m_row["SYS_VAR_ID"] = value;
            } 
        }
        /// <summary>
        /// システム変数名を取得、設定する。
        /// </summary>
        public string SystemVariableName {
            get
            {
                return ColumnsData.ToString(this.m_row["SYS_VAR_NM"]);  
            }
            set
            {
                this.m_row["SYS_VAR_NM"] = value;
            } 
        }
        /// <summary>
        /// 格納先バッファアドレスを取得、設定する。
        /// </summary>
        public ushort BufferAddress {
            get
            {
                return ColumnsData.ToUInt16(this.m_row["BUF_ADDR"]);  
            }		
            set
            {
                this.m_row["BUF_ADDR"] = value;
            } 
        }
        /// <summary>
        /// データ型分類コードを取得、設定する。
        /// </summary>
        public ushort DataTypeCode {
            get
            {
                return ColumnsData.ToUInt16(this.m_row["DT_TYP_CD"]);  
            }		
            set
            {
                this.m_row["DT_TYP_CD"] = value;
            } 
        }
        /// <summary>
        /// 文字列サイズを取得、設定する。
        /// </summary>
        public ushort StringSize {
            get
            {
                return ColumnsData.ToUInt16(this.m_row["STR_SZ"]);  
            }		
            set
            {
                this.m_row["STR_SZ"] = value;
            } 
        }
        /// <summary>
        /// 配列サイズを取得、設定する。
        /// </summary>
        public ushort ArraySize {
            get
            {
                return ColumnsData.ToUInt16(this.m_row["ARY_SZ"]);  
            }		
            set
            {
                this.m_row["ARY_SZ"] = value;
            } 
        }
        /// <summary>
        /// コメントを取得、設定する。
        /// </summary>
        public string Comment {
            get
            {
                return ColumnsData.ToString(this.m_row["CMMNT"]);  
            }
            set
            {
                this.m_row["CMMNT"] = value;
            }
        }
        /// <summary>
        /// 表示順を取得、設定する。
        /// </summary>
        public ushort Order {
            get
            {
                return ColumnsData.ToUInt16(this.m_row["ODR"]);  
            }		
            set
            {
                this.m_row["ODR"] = value;
            } 
        }
        /// <summary>
        /// 削除フラグを取得、設定する。
        /// </summary>
        public ushort DeleteFlg
        {
            get
            {
                return ColumnsData.ToUInt16(this.m_row["DLT_FG"]);
            }
            set
            {
                this.m_row["DLT_FG"] = value;
            }
        }
        /// <summary>
        /// データ行を生成するコンストラクタ
        /// </summary>
        public SystemVariablesColumnsData()
        {
            DataTable dummy;
            // The table is built only to borrow its schema; the out table itself is not kept.
            TableDefinition.CreateDataTable(0x0001, "SYS_VAR", out dummy);
            // NewRow gives a row with the table's columns that is not yet in the table's Rows, so
            // it is stored only once a caller adds it to a table.
            this.Row = dummy.NewRow();
        }

        /// <summary>
        /// ラッパクラスを生成するコンストラクタ
        /// </summary>
        /// <param name="row">行</param>
        public SystemVariablesColumnsData(DataRow row)
        {
            this.Row = row;
        }
        /// <summary>
        /// ラッパクラスのListを生成する
        /// </summary>
        /// <param name="dt">テーブル（null 禁止）</param>
        /// <returns>ラッパークラスのList</returns>
        public static List<SystemVariablesColumnsData> GetLists(DataTable dt)
        {
            List<SystemVariablesColumnsData> ret = new List<SystemVariablesColumnsData>();

            // Produces one wrapper per row, in the table's row order, and an empty table gives an
            // empty list. The doc comment rules out a null table.
            foreach(DataRow row in dt.Rows)
            {
                ret.Add(new SystemVariablesColumnsData(row));
            }

            return ret;
        }

        /// <summary>
        /// テーブルのIDを繋ぎ換える
        /// </summary>
        /// <param name="changeIDinfo">繋ぎ換えるIDの情報(old,new)</param>
        public override void ChangeID(List<ChangedIDInfo> changeIDinfo)
        {
            // Takes the first system variable remap entry from the mixed list, or null when it
            // holds none.
            SystemVariablesChangedIDInfo sysValChangedInfo = SystemVariablesChangedIDInfo.GetSystemVariablesChangedIDInfo(changeIDinfo);
            // The null test comes first, so GetNewID is never called on a missing entry. When no
            // entry exists or the ID is not listed, the row keeps its ID. Example: with a remap
            // from 5 to 12 and a row whose ID is 5, if GetNewID reports a match the row's ID
            // becomes 12.
            if ( sysValChangedInfo != null && sysValChangedInfo.GetNewID(this.SystemVariableId))
            {
                this.SystemVariableId = sysValChangedInfo.NewSystemVariableID;
            }
        }

    }
}
