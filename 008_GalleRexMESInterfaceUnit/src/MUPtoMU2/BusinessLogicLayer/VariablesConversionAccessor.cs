/*
 * Holds a shared table that maps an old variable reference to the new variable's type, ID, name,
 * data type and size. The old reference is keyed by job ID, action number, argument number and
 * data class code. The constructor defines the columns and the four-column primary key, and points
 * the static Binding fields at the new column objects. After rows are loaded,
 * CreateDictionaryTable indexes them by a joined string key, and SelectVariableConversionRow looks
 * rows up by that key and returns detached copies. All of this state is static and is reached
 * through the singleton returned by Instance.
 */
using System.Collections.Generic;
using System.Data;

namespace GalleRex.MESInterfaceUnit.MUPtoMU2.BusinessLogicLayer
{
    /// <summary>
    /// 引数データテーブルの処理を行うクラス
    /// </summary>
    public class VariablesConversionAccessor
    {
        /// <summary>New側構成マスタから取得した、before_変数名を紐づけるバインディング。以前の名称を保持します。</summary>
        public static DataColumn BindingPrdalvoVelbleName;
        /// <summary>New側構成マスタから取得した、before_値データ型コードを紐づけるバインディング。</summary>
        public static DataColumn BindingPrevDataTypeCode;
        /// <summary>New側構成マスタから取得した、before_ジョブIDを紐づけるバインディング。</summary>
        public static DataColumn BindingPrevJobId;
        /// <summary>New側構成マスタから取得した、before_動作Noを紐づけるバインディング。</summary>
        public static DataColumn BindingPrevActionNo;
        /// <summary>New側構成マスタから取得した、before_引数Noを紐づけるバインディング。</summary>
        public static DataColumn BindingPrevRowNo;
        /// <summary>New側構成マスタから取得した、before_引数データ分類コードを紐づけるバインディング。</summary>
        public static DataColumn BindingPrevDataClassCode;
        /// <summary>New側構成マスタから取得した、before_文字列サイズを紐づけるバインディング。</summary>
        public static DataColumn BindingPrevStringSize;
        /// <summary>New側構成マスタから取得した、after_変数種別コードを紐づけるバインディング。</summary>
        public static DataColumn BindingPostVariableTypeCode;
        /// <summary>New側構成マスタから取得した、after_変数IDを紐づけるバインディング。</summary>
        public static DataColumn BindingPostVariableId;
        /// <summary>New側構成マスタから取得した、after_変数名を紐づけるバインディング。</summary>
        public static DataColumn BindingPostVariableName;
        /// <summary>New側構成マスタから取得した、after_値データ型コードを紐づけるバインディング。</summary>
        public static DataColumn BindingPostDataTypeCode;
        /// <summary>New側構成マスタから取得した、after_データサイズを紐づけるバインディング。</summary>
        public static DataColumn BindingPostDataSize;

        // その他のフィールド
        /// <summary>全パラメータ情報を保持するフィールド</summary>
        protected static DataTable m_DtVariablesConversion;
        /// <summary>検索高速化のためのDictionnaryフィールド</summary>
        protected static Dictionary<string, System.Data.DataRow> m_dicDtVariablesConversion;

        /// <summary>同名の変数</summary>
        public static Dictionary<string, List<DataRow>> m_sameNameVariable;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public VariablesConversionAccessor()
        {
            //データテーブル定義
            m_DtVariablesConversion = new DataTable();
            // The column-name fields read here are static readonly fields declared before m_self.
            // Static initializers run in textual order, so these fields are set before the
            // singleton's constructor runs; declaring m_self above them would make this
            // constructor see null names. Each new instance also replaces the shared static table
            // and bindings.
            m_DtVariablesConversion.TableName = TableName;
            // Codes, IDs and sizes are typed ushort, so values assigned to those columns must
            // convert to that range.
            m_DtVariablesConversion.Columns.Add(ColumnPrdalvoVelbleName, typeof(string));
            m_DtVariablesConversion.Columns.Add(ColumnPrevDataTypeCode, typeof(ushort));
            m_DtVariablesConversion.Columns.Add(ColumnPrevJobId, typeof(ushort));
            m_DtVariablesConversion.Columns.Add(ColumnPrevActionNo, typeof(ushort));
            m_DtVariablesConversion.Columns.Add(ColumnPrevRowNo, typeof(ushort));
            m_DtVariablesConversion.Columns.Add(ColumnPrevDataClassCode, typeof(ushort));
            m_DtVariablesConversion.Columns.Add(ColumnPrevStringSize, typeof(ushort));
            m_DtVariablesConversion.Columns.Add(ColumnPostVariableTypeCode, typeof(ushort));
            m_DtVariablesConversion.Columns.Add(ColumnPostVariableId, typeof(ushort));
            m_DtVariablesConversion.Columns.Add(ColumnPostVariableName, typeof(string));
            m_DtVariablesConversion.Columns.Add(ColumnPostDataTypeCode, typeof(ushort));
            m_DtVariablesConversion.Columns.Add(ColumnPostDataSize, typeof(ushort));

            //プライマリキー定義
            DataColumn[] primaryKeyColumns = new DataColumn[4];
            // The primary key makes these four columns non-null and unique together. That keeps
            // CreateDictionaryTable's Add from hitting a duplicate key.
            primaryKeyColumns[0] = m_DtVariablesConversion.Columns[ColumnPrevJobId];
            primaryKeyColumns[1] = m_DtVariablesConversion.Columns[ColumnPrevActionNo];
            primaryKeyColumns[2] = m_DtVariablesConversion.Columns[ColumnPrevRowNo];
            primaryKeyColumns[3] = m_DtVariablesConversion.Columns[ColumnPrevDataClassCode];
            m_DtVariablesConversion.PrimaryKey = primaryKeyColumns;

            //バインディング
            // New側構成マスタから取得した、before_変数名を紐づけるバインディング。
            BindingPrdalvoVelbleName = m_DtVariablesConversion.Columns[ColumnPrdalvoVelbleName];
            // New側構成マスタから取得した、before_値データ型コードを紐づけるバインディング。
            BindingPrevDataTypeCode = m_DtVariablesConversion.Columns[ColumnPrevDataTypeCode];
            // New側構成マスタから取得した、before_ジョブIDを紐づけるバインディング。
            BindingPrevJobId = m_DtVariablesConversion.Columns[ColumnPrevJobId];
            // New側構成マスタから取得した、before_動作Noを紐づけるバインディング。
            BindingPrevActionNo = m_DtVariablesConversion.Columns[ColumnPrevActionNo];
            // New側構成マスタから取得した、before_引数Noを紐づけるバインディング。
            BindingPrevRowNo = m_DtVariablesConversion.Columns[ColumnPrevRowNo];
            // New側構成マスタから取得した、before_引数データ分類コードを紐づけるバインディング。
            BindingPrevDataClassCode = m_DtVariablesConversion.Columns[ColumnPrevDataClassCode];
            // New側構成マスタから取得した、before_文字列サイズを紐づけるバインディング。
            BindingPrevStringSize = m_DtVariablesConversion.Columns[ColumnPrevStringSize];
            // New側構成マスタから取得した、after_変数種別コードを紐づけるバインディング。
            BindingPostVariableTypeCode = m_DtVariablesConversion.Columns[ColumnPostVariableTypeCode];
            // New側構成マスタから取得した、after_変数IDを紐づけるバインディング。
            BindingPostVariableId = m_DtVariablesConversion.Columns[ColumnPostVariableId];
            // New側構成マスタから取得した、after_変数名を紐づけるバインディング。
            BindingPostVariableName = m_DtVariablesConversion.Columns[ColumnPostVariableName];
            // New側構成マスタから取得した、after_値データ型コードを紐づけるバインディング。
            BindingPostDataTypeCode = m_DtVariablesConversion.Columns[ColumnPostDataTypeCode];
            // New側構成マスタから取得した、after_データサイズを紐づけるバインディング。
            BindingPostDataSize = m_DtVariablesConversion.Columns[ColumnPostDataSize];
        }

        /// <summary>
        /// シングルトンインスタンスを取得する
        /// </summary>
        /// <returns>VariablesConversionAccessorインスタンス</returns>
        public static VariablesConversionAccessor Instance()
        {
            // Returns the instance built when the type is initialized.
            return m_self;
        }

        /// <summary>
        /// 変数変換データテーブルのコピーを取得する
        /// </summary>
        public DataTable VariablesConversionTable
        {
            // Returns a copy that includes the data, so edits to it do not reach the shared table
            // or the lookup dictionary.
            get { return m_DtVariablesConversion.Copy(); }
        }

        /// <summary>
        /// 検索高速化のためのDictionaryを作成する
        /// </summary>
        public void CreateDictionaryTable()
        {
            // Must run after the table holds its rows and before any lookup. Until it runs the
            // dictionary is null, and rows added later are not indexed. Calling it again rebuilds
            // the index from scratch.
            m_dicDtVariablesConversion = new Dictionary<string, DataRow>();

            foreach (DataRow row in m_DtVariablesConversion.Rows)
            {
                string jobId = row[ColumnPrevJobId].ToString();
                string actionNo = row[ColumnPrevActionNo].ToString();
                string rowNo = row[ColumnPrevRowNo].ToString();
                string dataClassCode = row[ColumnPrevDataClassCode].ToString();
                // For example, job 3, action 12, argument 1 and class 2 give 3_12_1_2. The
                // separators keep keys that would otherwise run together, such as 1_12 and 11_2,
                // apart.
                string key = string.Format("{0}_{1}_{2}_{3}", jobId, actionNo, rowNo, dataClassCode);
                // Each key maps to the live table row, not a copy; SelectVariableConversionRow
                // makes the copy.
                m_dicDtVariablesConversion.Add(key, row);
            }
        }

        /// <summary>
        /// 指定したキーの変数変換情報を取得する
        /// </summary>
        /// <param name="jobId">ジョブID</param>
        /// <param name="actionNo">動作No</param>
        /// <param name="rowNo">引数No</param>
        /// <param name="dataClassCode">引数データ分類コード</param>
        /// <returns>変数変換情報の行（存在しなければnull）</returns>
        public DataRow SelectVariableConversionRow(ushort jobId, ushort actionNo, ushort rowNo, ushort dataClassCode)
        {
            // Formats the ushort arguments the same way ToString formats the stored ushort values,
            // so a key built here matches one built by CreateDictionaryTable.
            string key = string.Format("{0}_{1}_{2}_{3}", jobId, actionNo, rowNo, dataClassCode);

            if (m_dicDtVariablesConversion.ContainsKey(key))
            {
                // NewRow creates a row with the table's schema but does not add it to the table.
                // Copying ItemArray lets the caller edit the result without touching the stored
                // row.
                DataRow retRow = m_DtVariablesConversion.NewRow();
                retRow.ItemArray = m_dicDtVariablesConversion[key].ItemArray;
                return retRow;
            }
            // A missing combination returns null rather than throwing.
            return null;
        }

        /// <summary>引数情報データテーブル</summary>
        public static readonly string TableName = "VAR_CONV";
        /// <summary>Old構成からの変数名を示す列名を取得する</summary>
        public static readonly string ColumnPrdalvoVelbleName = "PRV_VAR_NM";
        /// <summary>Old構成からの値データ型コードを示す列名を取得する</summary>
        public static readonly string ColumnPrevDataTypeCode = "PRV_DT_TP_CD";
        /// <summary>Old構成からのジョブIDを示す列名を取得する</summary>
        public static readonly string ColumnPrevJobId = "PRV_JOB_ID";
        /// <summary>Old構成からの動作Noを示す列名を取得する</summary>
        public static readonly string ColumnPrevActionNo = "PRV_ACT_NO";
        /// <summary>Old構成からの引数Noを示す列名を取得する</summary>
        public static readonly string ColumnPrevRowNo = "PRV_ROW_NO";
        /// <summary>Old構成からの引数データ分類コードを示す列名を取得する</summary>
        public static readonly string ColumnPrevDataClassCode = "PRV_DT_CLS_CD";
        /// <summary>Old構成からの文字列サイズを示す列名を取得する</summary>
        public static readonly string ColumnPrevStringSize = "PRV_STR_SZ";
        /// <summary>New構成からの変数種別コードを示す列名を取得する</summary>
        public static readonly string ColumnPostVariableTypeCode = "PS_VAR_TP_CD";
        /// <summary>New構成からの変数IDを示す列名を取得する</summary>
        public static readonly string ColumnPostVariableId = "PS_VAR_ID";
        /// <summary>New構成からの変数名を示す列名を取得する</summary>
        public static readonly string ColumnPostVariableName = "PS_VAR_NM";
        /// <summary>New構成からの値データ型コードを示す列名を取得する</summary>
        public static readonly string ColumnPostDataTypeCode = "PS_DT_TP_CD";
        /// <summary>New構成からのデータサイズを示す列名を取得する</summary>
        public static readonly string ColumnPostDataSize = "PS_DT_SZ";

        /// <summary>シングルトンパターン用メンバ変数</summary>
        private static VariablesConversionAccessor m_self = new VariablesConversionAccessor();

    }
}
