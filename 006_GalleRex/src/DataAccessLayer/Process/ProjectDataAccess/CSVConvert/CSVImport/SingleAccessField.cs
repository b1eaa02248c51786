/*
 * Adds the ACCESS_FIELD rules to the SingleBase per-column checks. These cover cells made NG by
 * another cell, a composite unique key, and procedure-only limits on field number and data type.
 * Several rules depend on the TABLE PROC TYPE of the ACCESS_TABLE row whose ACCESS TABLE NO
 * matches the current row; that table is loaded once per InitSingleProcess and kept in
 * m_dtAccessTable. The reference-column map built in SetReferenceColumns decides which columns
 * reach CheckReferenceSetting, where false marks the setting as NG.
 */
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// ACCESS_FIELDの単項目チェック用クラス
    /// </summary>
    class SingleAccessField : SingleBase
    {
        private const string TABLE = "TABLE";
        private const string PROCEDURE = "PROCEDURE";

        /// <summary>
        /// Collects the table-number and field-number key of each row seen so far.
        /// InitSingleProcess empties it, so keys from an earlier run do not count as duplicates.
        /// </summary>
        private HashSet<string> m_keyInfoList = new HashSet<string>();
        private DataTable m_dtAccessTable;

        /// <summary>
        /// Data types allowed for procedure fields. The match is exact and case-sensitive, so
        /// "integer" is rejected.
        /// </summary>
        internal static List<string> listProcDataType = new List<string>() {
                                                   "INTEGER"
                                                  ,"REAL"
                                                  ,"NCHAR"
                                                  ,"DATETIME"
        };

        /// <summary>
        /// 開始時初期化処理
        /// </summary>
        /// <param name="fid"></param>
        internal override void InitSingleProcess(CSVExDefine.FID fid)
        {
            base.InitSingleProcess(fid);

            m_keyInfoList.Clear();
            m_dtAccessTable = null;

        }
        /// <summary>
        ///  単項目チェック履歴辞書を登録する
        /// </summary>
        internal override void SetReferenceColumns()
        {
            base.SetReferenceColumns();

            // Each call maps a checked column to a related column. The two ACCESS_TABLE entries
            // only register the columns, because their checks fetch TABLE PROC TYPE through
            // GetAccessTableValue rather than from this row.
            AddReferenceColumns(CSVExDefine.CID.ACCESS_FIELD__DEFAULT_VALUE, CSVExDefine.CID.ACCESS_FIELD__DEFAULT_VALUE_SETTING);
            AddReferenceColumns(CSVExDefine.CID.ACCESS_FIELD__DB_FIELD_NAME, CSVExDefine.CID.ACCESS_TABLE__TABLE_PROC_TYPE);
            AddReferenceColumns(CSVExDefine.CID.ACCESS_FIELD__DIRECTION, CSVExDefine.CID.ACCESS_TABLE__TABLE_PROC_TYPE);
        }

        /// <summary>
        /// 任意の参照列の内容チェック
        ///  ACCESS_FIELD : ACCESS_FIELD__DEFAULT_VALUE : 初期値を設定する
        ///     該当行の Default Value Settings == Enable
        ///                                      → NG
        ///  ACCESS_FIELD : ACCESS_FIELD__DB_FIELD_NAME : DB FIELD NAME
        ///      該当行の ACCESS_TABLEから、 TABLE PROC TYPE == "TABLE" 
        ///                                       → NG
        ///  ACCESS_FIELD : ACCESS_FIELD__DIRECTION:
        ///   該当行の ACCESS_TABLEから、 TABLE PROC TYPE == "PROCEDURE"
        ///                                       →NG
        /// </summary>
        /// <returns></returns>
        protected override bool CheckReferenceSetting()
        {
            bool ret = false;

            List<CSVExDefine.CID> refCols;
            //　登録されている辞書をチェック
            ret = m_refColumns.TryGetValue(m_columnID, out refCols);
            // ret is true here only when the column has reference columns. Each case then turns it
            // false when the related setting makes a value here NG, for example DEFAULT VALUE when
            // DEFAULT VALUE SETTING is enabled.
            if (ret)
            {
                string columnName;
                switch (m_columnID)
                {
                    case CSVExDefine.CID.ACCESS_FIELD__DEFAULT_VALUE:
                        // 初期値を設定する
                        columnName = this.m_csvDataRow.Field<string>(CSVExDefine.CID2NAME[refCols[0]]);
                        if (CheckCommon.IsEnable(columnName))
                        {
                            ret = false;
                        }
                        break;
                    case CSVExDefine.CID.ACCESS_FIELD__DB_FIELD_NAME:
                        // DB FIELD NAME
                        columnName = this.GetAccessTableValue("TABLE PROC TYPE");
                        if (TABLE == columnName)
                        {
                            ret = false;
                        }
                        break;
                    case CSVExDefine.CID.ACCESS_FIELD__DIRECTION:
                        // DIRECTION  
                        columnName = this.GetAccessTableValue("TABLE PROC TYPE");
                        if (PROCEDURE == columnName)
                        {
                            ret = false;
                        }
                        break;
                    
                    default:
                        //　※上記にないCIDは、CheckReferenceCellValueでfalseするはず
                        // ここには到達しない。
                        ret = false;
                        break;
                }
            }
            return ret;
        }

        private string GetAccessTableValue(string columnName)
        {
            string ret = string.Empty;

            CSVExDefine.FID targetFid = CSVExDefine.FID.ACCESS_TABLE;
            // ACCESS_TABLE is fetched only on the first call after InitSingleProcess and reused
            // afterwards. If the fetch fails, string.Empty is returned.
            if ((m_dtAccessTable == null) && !CSVDataTableManager.Instance.GetCSVDataList(targetFid, out m_dtAccessTable))
            {
                return ret;
            }

            // ACCESS TABLE NOをチェック正常終了する場合に
            if (this.ColumnCheckSuccessFlag.ContainsKey(CSVExDefine.CID.ACCESS_FIELD__ACCESS_TABLE_NO)
                && this.ColumnCheckSuccessFlag[CSVExDefine.CID.ACCESS_FIELD__ACCESS_TABLE_NO])
            {
                // アクセス先のテーブル行を取得
                var foundRow =
                   from dr in m_dtAccessTable.AsEnumerable()
                   where dr.Field<string>("ACCESS TABLE NO") == this.m_csvDataRow.Field<string>("ACCESS TABLE NO")
                   select dr;
                // When two ACCESS_TABLE rows share one number, no row is used.
                var dr1 = (foundRow.Count() == 1) ? foundRow.Single() : null;

                // 単項目チェックが正常の場合
                if ( (dr1 != null) && dr1.Field<bool>("COL CHECK RESULT"))
                {
                    // The value is read only when ACCESS TABLE NO passed its own single-item
                    // check, exactly one ACCESS_TABLE row has that number, and that row's COL
                    // CHECK RESULT is true; otherwise string.Empty is returned.
                    ret = dr1.Field<string>(columnName);
                }
            }
            return ret;
        }

        /// <summary>
        /// 一意キーチェック
        /// </summary>
        internal override bool CheckUnique()
        {
            bool ret = false;

            List<string> value;
            switch (m_columnID)
            {
                case CSVExDefine.CID.ACCESS_FIELD__ACCESS_FIELD_NO:
                    // Field numbers are unique per access table, so the key joins ACCESS TABLE NO
                    // and ACCESS FIELD NO. Field 1 may appear under tables 1 and 2, but not twice
                    // under table 1.
                    value = new List<string>() {
                        this.m_csvDataRow.Field<string>("ACCESS TABLE NO"),
                        this.m_csvDataRow.Field<string>("ACCESS FIELD NO") };
                    ret = this.CheckUnique(value, ref m_keyInfoList);
                    break;
                default:
                    ret = base.CheckUnique();
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 関連チェック
        /// </summary>
        /// <returns></returns>
        internal override bool CheckRelation()
        {
            // Using &= instead of && runs both checks every time, so one row can record both
            // errors.
            bool ret = true;

            // ACCESS FIELD の プロシージャのアクセス行範囲外違反
            ret &= this.CheckProcedureRowInvalid();
            // ACCESS FIELD の プロシージャのデータタイプ範囲外違反
            ret &= this.CheckProcedureDataTypeInvalid();

            return ret;
        }

        private bool CheckProcedureRowInvalid()
        {
            bool ret = true;

            if (m_columnID == CSVExDefine.CID.ACCESS_FIELD__ACCESS_FIELD_NO)
            {
                string value = this.GetAccessTableValue("TABLE PROC TYPE");
                if (PROCEDURE == value)
                {
                    string strAccessFieldNo= this.m_csvDataRow.Field<string>(CSVExDefine.CID2NAME[m_columnID]);
                    ushort accessFieldNo = 0;
                    // The parse result is ignored. Text that is not an integer from 0 to 65535
                    // leaves 0, which fails the range test, so "abc", "0", "257" and "70000" all
                    // record ProcedureRowInvalid, while 1 to 256 pass.
                    ushort.TryParse(strAccessFieldNo, out accessFieldNo);
                    if ((accessFieldNo <= 0) || (accessFieldNo > 256))
                    {
                        CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_ProcedureRowInvalid, m_csvDataRow, m_columnID);
                        ret = false;
                    }
                }
            }
            return ret;
        }

        private bool CheckProcedureDataTypeInvalid()
        {
            bool ret = true;

            // Only DATA TYPE cells of rows linked to a procedure are checked; rows linked to a
            // table may hold any type here.
            if (m_columnID == CSVExDefine.CID.ACCESS_FIELD__DATA_TYPE)
            {
                string value = this.GetAccessTableValue("TABLE PROC TYPE");
                if (PROCEDURE == value)
                {
                    string strAccessFieldNo = this.m_csvDataRow.Field<string>(CSVExDefine.CID2NAME[m_columnID]);
                    if (!listProcDataType.Contains(strAccessFieldNo))
                    {
                        CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_ProcedureDataTypeInvalid, m_csvDataRow, m_columnID);
                        ret = false;
                    }
                }
            }
            return ret;
        }
    }
}
