using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace GalleRex.MESInterfaceUnit.CommonLayer.Process
{
    /// <summary>
    /// SQLテンプレートの作成。
    /// </summary>
    internal class SQLTemplate
    {
        #region 定数定義部

        /// <summary>
        /// DB_TYP_CD(Oracle 11)
        /// </summary>
        private static readonly decimal DbTypeOracle11 = 11100;

        /// <summary>
        /// DB_TYP_CD(Oracle 12)
        /// </summary>
        private static readonly decimal DbTypeOracle12 = 11200;

        /// <summary>
        /// DB_TYP_CD(Oracle 18)
        /// </summary>
        private static readonly decimal DbTypeOracle18 = 11800;

        /// <summary>
        /// DB_TYP_CD(SQLServer 2008)
        /// </summary>
        private static readonly decimal DbTypeSQLServer2008 = 20802;

        /// <summary>
        /// DB_TYP_CD(SQLServer 2012)
        /// </summary>
        private static readonly decimal DbTypeSQLServer2012 = 21200;

        /// <summary>
        /// DB_TYP_CD(SQLServer 2014)
        /// </summary>
        private static readonly decimal DbTypeSQLServer2014 = 21400;

        /// <summary>
        /// DB_TYP_CD(SQLServer 2016)
        /// </summary>
        private static readonly decimal DbTypeSQLServer2016 = 21600;

        /// <summary>
        /// DB_TYP_CD(SQLServer 2017)
        /// </summary>
        private static readonly decimal DbTypeSQLServer2017 = 21700;

        /// <summary>
        /// DB_TYP_CD(Access 2010)
        /// </summary>
        private static readonly decimal DbTypeAccess2010 = 31000;

        /// <summary>
        /// DB_TYP_CD(Access 2012)
        /// </summary>
        private static readonly decimal DbTypeAccess2012 = 31200;

        /// <summary>
        /// DB_TYP_CD(Access 2016)
        /// </summary>
        private static readonly decimal DbTypeAccess2016 = 31600;

        /// <summary>
        /// DB_TYP_CD(MySQL)
        /// </summary>
        private static readonly decimal DbTypeMySQL = 40000;

        /// <summary>
        /// DB_TYP_CD(PostgreSQL)
        /// </summary>
        private static readonly decimal DbTypePostgreSQL = 50000;

        /// <summary>
        /// データ型なし
        /// </summary>
        private const int DataTypeNone = 0;

        /// <summary>
        /// 定数
        /// </summary>
        private const int DataTypeConst = 101;

        /// <summary>
        /// サーバ取得日時
        /// </summary>
        private const int DataTypeServer = 205;

        /// <summary>
        /// SQL作成ユニットバージョン「NULLチェック(IS NULL)」対応バージョン
        /// </summary>
        private const int UnitVer_IsNull = 6;

        /// <summary>
        /// 比較タイプ「=」
        /// </summary>
        private const int CompairEqual = 1;

        /// <summary>
        /// 比較タイプ「!=」
        /// </summary>
        private const int CompairNotEqual = 2;

        /// <summary>
        /// データ型（CMPNT TBL：DT_TYP_CD）（正規化文字列型）
        /// </summary>
        private const int DataType_NCHAR = 3;

        /// <summary>
        /// データ型（CMPNT TBL：DT_TYP_CD）（文字列型）
        /// </summary>
        private const int DataType_CHAR = 6;

        #endregion
        #region メンバ変数定義

        /// <summary>
        /// SQLテンプレートを保持するリスト
        /// </summary>
        private List<string> m_strArray;

        /// <summary>
        /// JOB番号
        /// </summary>
        private ushort m_jobId = UInt16.MaxValue;

        /// <summary>
        /// 処理番号
        /// </summary>
        private ushort m_routine = UInt16.MaxValue;

        /// <summary>
        /// 動作ID
        /// </summary>
        private ushort m_actionId = UInt16.MaxValue;

        /// <summary>
        /// Databaseのベースデータ
        /// </summary>
        private DataSet m_baseData;

        /// <summary>
        /// DBコネクション種別(データベース種別)
        /// </summary>
        private decimal m_dbType = -1;

        /// <summary>
        /// テーブルID
        /// </summary>
        private ushort m_tableId = UInt16.MaxValue;

        /// <summary>
        /// テーブル名
        /// </summary>
        private string m_tableName = string.Empty;

        /// <summary>
        /// ORDER BY文字列
        /// </summary>
        private string m_orderByString = string.Empty;

        /// <summary>
        /// SQLに渡すWHERE条件句
        /// </summary>
        private List<string> m_whereList = new List<string>();

        /// <summary>
        /// ユニットに渡すメイン数値
        /// </summary>
        private List<string> m_mainElem = new List<string>();

        /// <summary>
        /// ユニットに渡すWHERE数値
        /// </summary>
        private List<string> m_whereElem = new List<string>();

        /// <summary>
        /// 数値データ1個分のバイト数
        /// </summary>
        private decimal m_elmSize;

        /// <summary>
        /// SQLテキストの最大長さ
        /// </summary>
        private decimal m_sqlTotalLength;

        /// <summary>
        /// 処理単位内のデータレコードのサイズ
        /// </summary>
        private decimal m_dataFieldRecordSize;

        /// <summary>
        /// Dictionary型-マスタデータ
        /// </summary>
        private Dictionary<string, List<DataRow>> m_chashTable = new Dictionary<string, List<DataRow>>();

        /// <summary>
        /// Dictionary型-ALLOCデータ
        /// </summary>
        private Dictionary<string, List<DataRow>> m_allocateTable = new Dictionary<string, List<DataRow>>();

        /// <summary>
        /// Dictionary型-ODR_BY_CNDデータ
        /// </summary>
        private Dictionary<string, List<DataRow>> m_orderTable = new Dictionary<string, List<DataRow>>();

        /// <summary>
        /// Dictionary型-WHR_CNDデータ
        /// </summary>
        private Dictionary<string, List<DataRow>> m_whereTable = new Dictionary<string, List<DataRow>>();

        /// <summary>
        /// Upsert用SQLテンプレートを保持するリスト
        /// </summary>
        private List<string> m_upsert = new List<string>();

        /// <summary>
        /// Upsert用Elmを保持するリスト
        /// </summary>
        private List<string> m_upsertElm = new List<string>();

        /// <summary>
        /// Insert用Elmを保持するリスト
        /// </summary>
        private string m_minsertElm = string.Empty;

        /// <summary>
        /// 値は文字列型
        /// </summary>
        private string m_cont1 = string.Empty;

        /// <summary>
        /// 値は文字列型
        /// </summary>
        private string m_cont2 = string.Empty;

        /// <summary>
        /// テーブル名囲い文字１
        /// </summary>
        private string m_TFCont1 = string.Empty;

        /// <summary>
        /// テーブル名囲い文字２
        /// </summary>
        private string m_TFCont2 = string.Empty;

        /// <summary>
        /// 日付データ型String化
        /// </summary>
        private string m_dateZone1 = string.Empty;

        /// <summary>
        /// 日付データ型String化
        /// </summary>
        private string m_dateZone2 = string.Empty;
        #endregion

        #region プロパティ定義

        /// <summary>
        /// SQLテンプレートを保持するリスト
        /// </summary>
        internal List<string> TemplateList
        {
            // Null until the first CreateTemplate call, which creates the list and afterwards
            // clears and reuses it; the UPDATE path with upsert enabled replaces it with a new
            // list instance, so a reference taken earlier may no longer be the live one.
            get { return m_strArray; }
        }

        /// <summary>
        /// ユニットに渡すメイン数値
        /// </summary>
        internal List<string> MainList
        {
            // Filled by the UPDATE, INSERT, multi-row INSERT and procedure builders with one entry
            // per value gap they open in TemplateList; the upsert path sets its own entries aside
            // and restores the UPDATE entries afterwards.
            get { return m_mainElem; }
        }

        /// <summary>
        /// ユニットに渡すWHERE数値
        /// </summary>
        internal List<string> ElementList
        {
            // Filled by CreateWhereList for every statement type with one element name per WHERE
            // value gap; the INSERT path clears it because a plain INSERT carries no WHERE clause.
            get { return m_whereElem; }
        }

        /// <summary>
        /// 数値データ1個分のバイト数
        /// </summary>
        internal decimal ElementSize
        {
            // Running byte total that GetElmName and GetminsertElmName add to for every element
            // they resolve; CreateTemplate resets it to zero at the start of each call, and the
            // INSERT branch resets it once more before rebuilding its elements.
            get { return this.m_elmSize; }
        }

        /// <summary>
        /// Upsert用SQLテンプレートを保持するリスト
        /// </summary>
        internal List<string> UpsertList
        {
            // Replaced only when CreateUpsertList passes all of its checks; it then holds the
            // INSERT fragments for the upsert case, with the statement terminator already on the
            // last fragment.
            get { return m_upsert; }
        }

        /// <summary>
        /// Upsert用Elmを保持するリスト
        /// </summary>
        internal List<string> UpsertElmList
        {
            // Element names for the gaps of UpsertList, captured from MainList right after the
            // upsert INSERT has been built and before the UPDATE elements are put back.
            get { return m_upsertElm; }
        }

        /// <summary>
        /// MInsert用Elmを保持するリスト
        /// </summary>
        internal string MultiInsertElmList
        {
            // Set only by the multi-row INSERT path when the device array size is above one; it
            // abbreviates the statement to its first and last value rows joined by ',...,', and is
            // emptied at the start of each CreateTemplate call.
            get { return m_minsertElm; }
        }

        /// <summary>
        /// SQL作成ユニットのバージョン
        /// </summary>
        internal ushort UnitVersion
        {
            // Compared with UnitVer_IsNull (6): from that version on, Oracle WHERE conditions get
            // the NULL-aware rendering in CreateWhereList; below it every condition is rendered as
            // a plain comparison.
            get;
            set;
        }

        /// <summary>
        /// NULLチェック有無
        /// </summary>
        internal bool IsExistISNULL
        {
            // Reset to false by CreateTemplate and set to true by CreateWhereList whenever it
            // renders an Oracle IS NULL test or moves a character comparison operator into the
            // element list.
            get;
            set;
        }

        /// <summary>
        /// SQLテキストの最大長さ
        /// </summary>
        internal decimal SqlTotalLength
        {
            // Grows alongside ElementSize: each resolved element adds its STR_SZ when that is
            // positive and the GetDataSQLSize figure otherwise, and server-time placeholders add
            // their length without brackets.
            get { return this.m_sqlTotalLength; }
        }

        /// <summary>
        /// 処理単位内のデータレコードのサイズ
        /// </summary>
        internal decimal DataFieldRecordSize
        {
            // Set only by the multi-row INSERT path to the device array size times the number of
            // inserted columns, e.g. an array of 3 with 4 columns gives 12; every other path
            // leaves the zero set by CreateTemplate.
            get { return this.m_dataFieldRecordSize; }
        }
        #endregion
        #region メンバ関数定義

        /// <summary>
        /// メモリ上のDictionaryにキャッシュを持つ
        /// </summary>
        /// <param name="baseData">DataSetデータ</param>
        /// <returns>実行結果(true：正常 / false：異常)</returns>
        public bool CreateChashData(DataSet baseData)
        {
            // テーブルデータをDictionary<string, List<DataRow>>に登録します。
            m_baseData = baseData;
            // A fresh dictionary is made on each call so keys from an earlier DataSet never
            // survive; a null DataSet leaves it empty, which makes every helper fall back to
            // DataTable.Select on whatever DataSet CreateTemplate receives.
            m_chashTable = new Dictionary<string, List<DataRow>>();
            if (baseData == null)
            {
                // 正常終了
                return true;
            }

            // DB_COM
            IEnumerable<IGrouping<string, DataRow>> dbComList = m_baseData.Tables["DB_COM"].AsEnumerable().GroupBy(sel => string.Format("{0}_{1}_{2}_{3}", "DB_COM", sel["JB_ID"], sel["RTN_TYP_CD"], sel["ACT_ID"]));
            // Keys have the form 'DB_COM_{JB_ID}_{RTN_TYP_CD}_{ACT_ID}', e.g. 'DB_COM_3_1_7';
            // GroupBy makes each key unique within a table and the table prefix keeps tables
            // apart, so Add cannot meet a duplicate. DB_COM rows are cached without the DLT_FG
            // filter the other tables get.
            foreach (IGrouping<string, DataRow> item in dbComList)
            {
                m_chashTable.Add(item.Key, item.ToList());
            }

            // ALLOC
            IEnumerable<IGrouping<string, DataRow>> allocList = m_baseData.Tables["ALLOC"].AsEnumerable()
                .Where(sel => !((((ushort)sel["ALLOC_DT_ID"] == 0) && ((ushort)sel["ALLOC_DT_TYP_CD"] == 0)) && (((ushort)sel["ALLOC_CLS_CD"] != 203) && ((ushort)sel["ALLOC_CLS_CD"] != 204) && ((ushort)sel["ALLOC_CLS_CD"] != DataTypeServer) && ((ushort)sel["ALLOC_CLS_CD"] != 206))) && ((ushort)sel["DLT_FG"] == 0))
                .GroupBy(sel => string.Format("{0}_{1}_{2}_{3}", "ALLOC", sel["JB_ID"], sel["RTN_TYP_CD"], sel["ACT_ID"]));
            // The filter above drops rows with DLT_FG set and rows whose ALLOC_DT_ID and
            // ALLOC_DT_TYP_CD are both 0, except those with ALLOC_CLS_CD 203, 204, 205 or 206,
            // which GetTypeCode and GetElmName resolve without a data ID; SelectedTable applies
            // the same rule on its uncached path.
            foreach (IGrouping<string, DataRow> item in allocList)
            {
                m_chashTable.Add(item.Key, item.ToList());
            }

            // WHR_CND
            IEnumerable<IGrouping<string, DataRow>> whereList = m_baseData.Tables["WHR_CND"].AsEnumerable().Where(sel => (ushort)sel["DLT_FG"] == 0).GroupBy(sel => string.Format("{0}_{1}_{2}_{3}", "WHR_CND", sel["JB_ID"], sel["RTN_TYP_CD"], sel["ACT_ID"]));
            // WHR_CND and ODR_BY_CND use the same job, routine and action key shape as DB_COM and
            // ALLOC, so SelectedTable reads all four with one key format.
            foreach (IGrouping<string, DataRow> item in whereList)
            {
                m_chashTable.Add(item.Key, item.ToList());
            }

            // ODR_BY_CND
            IEnumerable<IGrouping<string, DataRow>> orderList = m_baseData.Tables["ODR_BY_CND"].AsEnumerable().Where(sel => (ushort)sel["DLT_FG"] == 0).GroupBy(sel => string.Format("{0}_{1}_{2}_{3}", "ODR_BY_CND", sel["JB_ID"], sel["RTN_TYP_CD"], sel["ACT_ID"]));
            foreach (IGrouping<string, DataRow> item in orderList)
            {
                m_chashTable.Add(item.Key, item.ToList());
            }

            // DEV_TAG
            IEnumerable<IGrouping<string, DataRow>> devList = m_baseData.Tables["DEV_TAG"].AsEnumerable().Where(sel => (ushort)sel["DLT_FG"] == 0).GroupBy(sel => string.Format("{0}_{1}", "DEV_TAG", sel["TG_ID"]));
            // Device tags are keyed by TG_ID alone, e.g. 'DEV_TAG_12'; GetElmName and
            // GetminsertElmName read TG_NM from the first row of such a group.
            foreach (IGrouping<string, DataRow> item in devList)
            {
                m_chashTable.Add(item.Key, item.ToList());
            }

            // CMPNT
            IEnumerable<IGrouping<string, DataRow>> compList = m_baseData.Tables["CMPNT"].AsEnumerable().Where(sel => (ushort)sel["DLT_FG"] == 0).GroupBy(sel => string.Format("{0}_{1}_{2}", "CMPNT", sel["TG_ID"], sel["CMPNT_ID"]));
            // Components are keyed by tag and component ID as 'CMPNT_{TG_ID}_{CMPNT_ID}', the same
            // shape GetTypeCode and both element-name helpers build for their lookups.
            foreach (IGrouping<string, DataRow> item in compList)
            {
                m_chashTable.Add(item.Key, item.ToList());
            }

            // LCL_VAR
            IEnumerable<IGrouping<string, DataRow>> lvarList = m_baseData.Tables["LCL_VAR"].AsEnumerable().Where(sel => (ushort)sel["DLT_FG"] == 0).GroupBy(sel => string.Format("{0}_{1}", "LCL_VAR", sel["LCL_VAR_ID"]));
            // Local, global and system variables are each keyed by their own ID column under a
            // distinct table prefix, so equal IDs in different variable tables do not clash.
            foreach (IGrouping<string, DataRow> item in lvarList)
            {
                m_chashTable.Add(item.Key, item.ToList());
            }

            // GLBL_VAR
            IEnumerable<IGrouping<string, DataRow>> gvarList = m_baseData.Tables["GLBL_VAR"].AsEnumerable().Where(sel => (ushort)sel["DLT_FG"] == 0).GroupBy(sel => string.Format("{0}_{1}", "GLBL_VAR", sel["GLBL_VAR_ID"]));
            foreach (IGrouping<string, DataRow> item in gvarList)
            {
                m_chashTable.Add(item.Key, item.ToList());
            }

            // SYS_VAR
            IEnumerable<IGrouping<string, DataRow>> svarList = m_baseData.Tables["SYS_VAR"].AsEnumerable().Where(sel => (ushort)sel["DLT_FG"] == 0).GroupBy(sel => string.Format("{0}_{1}", "SYS_VAR", sel["SYS_VAR_ID"]));
            foreach (IGrouping<string, DataRow> item in svarList)
            {
                m_chashTable.Add(item.Key, item.ToList());
            }

            // 正常終了
            return true;
        }

        /// <summary>
        /// SQLテンプレートの作成
        /// </summary>
        /// <param name="jobId">JOB ID</param>
        /// <param name="routineTypeCode">処理ルーチン種別</param>
        /// <param name="actionId">動作ID</param>
        /// <param name="baseData">DataSetデータ</param>
        /// <returns>作成(true)／未作成(false)</returns>
        public bool CreateTemplate(ushort jobId, ushort routineTypeCode, ushort actionId, DataSet baseData)
        {
            // 正常終了
            bool ret = true;

            // 引数設定
            this.m_jobId = jobId;
            this.m_routine = routineTypeCode;
            this.m_actionId = actionId;
            this.m_baseData = baseData;

            // メモリの初期設定
            this.m_whereList.Clear();
            // All per-call outputs are reset here because every builder only appends to them;
            // UpsertList and UpsertElmList are not part of this reset and are replaced only inside
            // CreateUpsertList.
            this.m_mainElem.Clear();
            this.m_whereElem.Clear();
            this.m_minsertElm = string.Empty;
            this.m_elmSize = 0;
            this.m_sqlTotalLength = 0;
            this.m_dataFieldRecordSize = 0;

            // NULLチェック有無フラグOFF
            this.IsExistISNULL = false;

            // DBコネクション種別取得
            m_dbType = GetDbType();

            // CreateTableName
            CreateTableName();

            // OderByの作成
            CreateOrderBy();

            // whereリストの作成
            CreateWhereList();

            // コネクション種別の取得
            ushort connectType = GetConnectionType();
            // The call order above matters: GetDbType fixed m_dbType and the identifier quotes
            // every builder reads, CreateTableName set m_tableId, which SelectedFieldTable filters
            // FLD by, and CreateWhereList filled m_whereList, which the count subquery and
            // ConcatWhere consume below.
            if (m_strArray != null)
            {
                // リストのクリア
                m_strArray.Clear();
            }
            else
            {
                // Created on first use; later calls clear and reuse the same list unless the
                // upsert path swaps in a new one.
                m_strArray = new List<string>();
            }

            // コネクション種別で戻り値を判定し処理在り
            switch (connectType)
            {
                // SELECTの場合
                case 1:
                // Connection types 1 and 5 both produce a SELECT such as 'SELECT [F1], [F2] FROM
                // [T] WHERE ...', with a count subquery placed before the table name when
                // CreateSelectCountStr returns fragments.
                case 5:
                    // SELECT文字列
                    string fieldStr = string.Empty;
                    List<string> strList = new List<string>();

                    // SELECT文字列の作成
                    CreateSelectField(ref fieldStr);
                    // Must run before ConcatWhere: it copies m_whereList[0] as it stands, while
                    // ConcatWhere rewrites that entry by prefixing the SELECT head onto it.
                    CreateSelectCountStr(ref strList);

                    // SELECT文字列にFROMを付ける。
                    if (0 < strList.Count)
                    {
                        // With a count subquery the head becomes e.g. 'SELECT [F1], a.* FROM
                        // (SELECT count(*) AS Count_extraction_condition FROM [T] WHERE ...) a, '
                        // and the table name is appended after the loop, making the subquery and
                        // the table two FROM sources.
                        fieldStr = "SELECT " + fieldStr + ", a.* FROM " + strList[0];
                        // Every subquery fragment except the last is pushed unchanged, so its
                        // value gaps stay separate list entries; the last stays in fieldStr so the
                        // table name and the main WHERE fragments can be joined onto it.
                        for (int i = 1; i < strList.Count; i++)
                        {
                            m_strArray.Add(fieldStr);
                            fieldStr = strList[i];
                        }

                        fieldStr = fieldStr + m_TFCont1 + m_tableName + m_TFCont2;
                    }
                    else
                    {
                        // Without a subquery the whole head fits in one string, e.g. 'SELECT [F1],
                        // [F2] FROM [T]' for a bracket-quoting database or 'SELECT "F1" FROM "T"'
                        // on Oracle.
                        fieldStr = "SELECT " + fieldStr + " FROM " + m_TFCont1 + m_tableName + m_TFCont2;
                    }

                    // WHEREリストと結合
                    ConcatWhere(fieldStr);

                    // SQLの最後にORDER BYを追加
                    int count = m_strArray.Count - 1;
                    // ORDER BY goes on the final fragment, which is the tail after the last WHERE
                    // gap; ConcatWhere always adds at least one entry, so the index is valid, and
                    // an empty m_orderByString leaves the text unchanged.
                    m_strArray[count] = m_strArray[count] + m_orderByString;
                    break;

                // INSERT文
                case 2:
                    // メンバ変数の初期化
                    this.m_elmSize = 0;
                    // CreateWhereList already ran for this triple and added WHERE element names
                    // and their byte sizes; a plain INSERT has no WHERE clause, so those names and
                    // the byte count are dropped before CreateInsertList rebuilds its own.
                    this.m_whereElem.Clear();

                    // 登録先文字列作成
                    CreateInsertList();
                    break;

                // MultiINSERT文
                case 7:
                    // 登録先文字列作成
                    CreateMultiInsertList();
                    // The multi-row INSERT builder does not use the WHERE lists, and m_whereElem
                    // and m_elmSize keep what CreateWhereList added to them.
                    break;

                // UPDATE文
                case 3:
                    // 更新先文字列作成
                    CreateUpdateList();

                    // UPDATEで対象データ無しの場合にINSERT文文字列を作成
                    CreateUpsertList();
                    break;

                // DELETE文
                case 4:
                    // 削除文字列作成
                    CreateDeleteList();
                    break;

                // PROCEDURE文
                case 6:
                    // For a database code other than the Oracle and SQL Server ones
                    // CreateProcedure adds nothing, so TemplateList stays empty, no terminator is
                    // added and ret remains true.
                    CreateProcedure();
                    break;

                default:
                    // Any other connection type, including the 0 that GetConnectionType returns
                    // when no DB_COM row matched, yields false with an empty TemplateList.
                    ret = false;
                    break;
            }

            // 最後に「;」を追加
            if (0 < m_strArray.Count)
            {
                int count = m_strArray.Count - 1;
                // The terminator goes on the final fragment only, e.g. '... ORDER BY [F1]' becomes
                // '... ORDER BY [F1];'; UpsertList received its own semicolon inside
                // CreateUpsertList.
                m_strArray[count] = m_strArray[count] + ";";
            }

            // メンバ変数の初期化
            this.m_jobId = UInt16.MaxValue;
            // Resetting the keys to UInt16.MaxValue and dropping the DataSet reference leaves the
            // private builders without input until the next CreateTemplate call; the dictionary
            // from CreateChashData is kept for later calls.
            this.m_routine = UInt16.MaxValue;
            this.m_actionId = UInt16.MaxValue;
            this.m_baseData = null;
            return ret;
        }

        /// <summary>
        /// From情報をもとに、テーブル名をメンバ変数に保持する
        /// </summary>
        private void CreateTableName()
        {
            // 格納先を指定
            string condition = string.Format("JB_ID = {0} and RTN_TYP_CD = {1} and ACT_ID = {2}", this.m_jobId, this.m_routine, this.m_actionId);
            // Only the first DB_COM row for the triple is read; with no match the table ID stays 0
            // and the connection type taken here stays 0.
            DataRow[] rows = this.m_baseData.Tables["DB_COM"].Select(condition);
            this.m_tableId = 0;
            ushort inquireSection = 0;//照会区分
            if (rows.Length > 0)
            {
                this.m_tableId = rows[0].Field<ushort>("TBL_ID");
                inquireSection = rows[0].Field<ushort>("COM_TYP_CD");
            }

            // FROM
            DataTable accessTable = this.m_baseData.Tables["ACS_TBL"];
            // Connection type 6, which CreateTemplate renders as a procedure call, reads the
            // ACS_TBL row with TBL_TYP_CD 2; every other type reads TBL_TYP_CD 1. For a procedure
            // the DB_TBL_NM found here becomes the procedure name.
            int tableSection = (inquireSection == 6) ? 2 : 1;//テーブル種別
            condition = string.Format("TBL_ID = {0} and TBL_TYP_CD = {1}", this.m_tableId.ToString(), tableSection.ToString());
            DataRow[] rows_table = accessTable.Select(condition);
            if (rows_table.Length > 0)
            {
                this.m_tableName = rows_table[0].Field<string>("DB_TBL_NM");
            }
            else
            {
                // With no ACS_TBL match the table name is empty, so the builders emit only the
                // quoting characters where the name would be, e.g. '[]' on SQL Server.
                this.m_tableName = string.Empty;
            }
        }

        /// <summary>
        /// OrderByの作成
        /// </summary>
        private void CreateOrderBy()
        {
            // DataTable作成(ODR_BY_CND)
            DataTable orderTable = SelectedTable("ODR_BY_CND");

            // DataTable作成(FLD)
            DataTable fieldTable = this.SelectedFieldTable();

            // OrderBy文字列作成
            var orderByList =
                from OrderByTable in orderTable.AsEnumerable()
                join fieldTable1 in fieldTable.AsEnumerable()
                    on OrderByTable.Field<ushort>("FLD_ID")
                    equals fieldTable1.Field<ushort>("FLD_ID")
                where OrderByTable.Field<ushort?>("DLT_FG") == 0
                select new { FieldName = fieldTable1.Field<string>("DB_FLD_NM"), SortCode = OrderByTable.Field<ushort>("ODR_TYP_CD") };

            // OrderByの作成
            this.m_orderByString = " ORDER BY ";
            // The join has no orderby clause, so the ORDER BY columns follow the row order of the
            // filtered ODR_BY_CND table; the index paired in by Select only decides where the
            // comma separator goes.
            var enumerator = orderByList.Select((value, index) => new { value, index });
            foreach (var item in enumerator)
            {
                string order = string.Empty;
                // ODR_TYP_CD 1 adds nothing (ascending is the SQL default), 2 adds ' DESC' and any
                // other code adds ' ?'. Example on Oracle: F1 with 1 and F2 with 2 give ' ORDER BY
                // "F1", "F2" DESC'.
                if (item.value.SortCode == 1)
                {
                    // ASC順
                    order = string.Empty;
                }
                else if (item.value.SortCode == 2)
                {
                    // DESC順
                    order = " DESC";
                }
                else
                {
                    order = " ?";
                }

                if (item.index == 0)
                {
                    this.m_orderByString += (this.m_TFCont1 + item.value.FieldName + this.m_TFCont2 + order);
                }
                else
                {
                    this.m_orderByString += (", " + this.m_TFCont1 + item.value.FieldName + this.m_TFCont2 + order);
                }
            }

            // When no row joined, the string is still only the prefix; it is emptied so
            // CreateTemplate can append it to the last fragment unconditionally.
            if (this.m_orderByString.Equals(" ORDER BY "))
            {
                // 未設定の場合、空にする
                this.m_orderByString = string.Empty;
            }
        }

        /// <summary>
        /// Whereリストの作成
        /// </summary>
        private void CreateWhereList()
        {
            // DataTable作成(WHR_CND)
            DataTable whereTable = this.SelectedTable("WHR_CND");

            // DataTable作成(FLD)
            DataTable fieldTable = this.SelectedFieldTable();

            // Where文字列作成
            var whereList =
                from whereTable1 in whereTable.AsEnumerable()
                join fieldTable1 in fieldTable.AsEnumerable()
                on whereTable1.Field<ushort>("FLD_ID")
                equals fieldTable1.Field<ushort>("FLD_ID")
                where (whereTable1.Field<ushort>("DLT_FG") == 0)
                orderby whereTable1.Field<ushort>("ODR")
                select new
                {
                    // Conditions are joined to the current table's FLD rows on FLD_ID, so a
                    // condition whose field is not among them drops out; ODR fixes the order in
                    // which the conditions are written.
                    JoinType = whereTable1.Field<ushort>("JN_TYP_CD"),
                    FieldName = fieldTable1.Field<string>("DB_FLD_NM"),
                    FieldType = fieldTable1.Field<ushort>("DB_DT_TYP_CD"),
                    FieldAccuracy = fieldTable1.Field<ushort>("ACRCY_KP_FG"),
                    CompairType = whereTable1.Field<ushort>("CMPRNG_TYP_CD"),
                    ElementType = whereTable1.Field<ushort>("CMPRNG_CLS_CD"),
                    ElementId = whereTable1.Field<ushort>("CMPRNG_DT_ID"),
                    ElementTagId = whereTable1.Field<ushort>("CMPRNG_DT_TG_ID"),
                    ElementConst = whereTable1.Field<string>("CMPRNG_CNST"),
                    ConstType = whereTable1.Field<ushort>("CMPRNG_DT_TYP_CD")
                };

            // 結合種別「?, AND, OR」
            string[] joinType = new string[] { "?", "AND", "OR" };

            // 検索条件「=, !=, >, <, >=, <=」
            string[] compType = new string[] { "?", "=", "!=", ">", "<", ">=", "<=" };

            // Where文字列
            string where = "WHERE";

            // 結合種別
            int joinInt;

            // 比較演算子種別
            int compairInt;

            // Access writes inequality as '<>', so slot 2 of the operator table is replaced before
            // any condition is rendered.
            if ((DbTypeAccess2010 == this.m_dbType) ||
                (DbTypeAccess2012 == this.m_dbType) ||
                (DbTypeAccess2016 == this.m_dbType))
            {
                //比較演算子種別「!=」の場合「<>」に切り替える
                compType[2] = "<>";
            }

            // Whereの作成
            var enumerator = whereList.Select((value, index) => new { value, index });
            foreach (var item in enumerator)
            {
                // JN_TYP_CD and CMPRNG_TYP_CD are unsigned, so in practice only values above the
                // array bound take the fallback to index 0, which renders '?'.
                if (item.value.JoinType < 0 || 2 < item.value.JoinType)
                {
                    // 結合種別が範囲外の場合は「?」とする
                    joinInt = 0;
                }
                else
                {
                    joinInt = item.value.JoinType;
                }

                string join = joinType[joinInt];
                if (item.value.CompairType < 0 || 6 < item.value.CompairType)
                {
                    // 比較演算子種別が範囲外の場合は「?」とする
                    compairInt = 0;
                }
                else
                {
                    compairInt = item.value.CompairType;
                }

                string comp = compType[compairInt];

                // フィールド名が設定されている場合のみ、Whereのリストの作成を行う
                if (string.Empty != item.value.FieldName)
                {
                    // The first condition gets no connective and later ones get it with a leading
                    // space, e.g. ' AND', so the text reads 'WHERE [F1] = ... AND [F2] = ...'.
                    if (item.index == 0)
                    {
                        join = string.Empty;
                    }
                    else
                    {
                        join = " " + join;
                    }

                    // 書式で括る文字の設定
                    ushort fieldType = item.value.FieldType;
                    if (fieldType == 0)
                    {
                        // A field whose DB_DT_TYP_CD is 0 takes its type category from the
                        // compared element, resolved through GetTypeCode with the condition's
                        // constant type.
                        fieldType = this.GetTypeCode(item.value.ElementType, item.value.ElementTagId, item.value.ElementId, item.value.ConstType);
                    }

                    // Passing isWhere as true lets Access dates be enclosed in '#'; the enclosure
                    // fields set here are read by every branch below.
                    this.SettingEnclosure(fieldType, item.value.FieldAccuracy, true);

                    if (DataTypeConst == item.value.ElementType)
                    {
                        // Single quotes inside the constant are doubled, e.g. O'Neil becomes
                        // O''Neil, before it is placed between the enclosure characters.
                        string strConst = item.value.ElementConst.Replace("'", "''");

                        if (UnitVersion >= UnitVer_IsNull)
                        {
                            if ((DbTypeOracle11 == this.m_dbType) ||
                                (DbTypeOracle12 == this.m_dbType) ||
                                (DbTypeOracle18 == this.m_dbType))
                            {
                                // From UnitVersion 6 on Oracle an empty constant becomes a NULL
                                // test rather than a comparison with '' (Oracle treats '' as
                                // NULL). Example: '=' gives '"F1" IS NULL', '!=' gives '"F1" IS
                                // NOT NULL' and '>' gives '"F1" > NULL'.
                                if (strConst.Length == 0)
                                {
                                    if (CompairEqual == compairInt)
                                    {
                                        strConst = "IS NULL";
                                    }
                                    else if (CompairNotEqual == compairInt)
                                    {
                                        strConst = "IS NOT NULL";
                                    }
                                    else
                                    {
                                        strConst = comp + " NULL";
                                    }

                                    where = where + join + " " + m_TFCont1 + item.value.FieldName + m_TFCont2 + " " + strConst;
                                    this.IsExistISNULL = true;
                                    // continue skips the general constant rendering below, so the
                                    // condition is not written a second time.
                                    continue;
                                }
                            }
                        }

                        // Whereの定型句に文字定数を設定
                        where = where + join + " " + m_TFCont1 + item.value.FieldName + m_TFCont2 + " " + comp + " " + this.m_cont1 + strConst + this.m_cont2;
                    }
                    else if (item.value.ElementType == 0)
                    {
                        // Whereの定型句に変数を設定
                        where = where + join + " " + m_TFCont1 + item.value.FieldName + m_TFCont2 + " " + comp + " ?";
                    }
                    else if (DataTypeServer == item.value.ElementType)
                    {
                        // Whereの定型句にサーバ取得日時を設定
                        string strServer = this.GetServerDateString(fieldType);
                        where = where + join + " " + m_TFCont1 + item.value.FieldName + m_TFCont2 + " " + comp + " " + strServer;
                    }
                    else
                    {
                        // The remaining element types are runtime values such as components or
                        // variables; their name goes into m_whereElem and the fragment is cut at
                        // the point where the value belongs.
                        if (UnitVersion >= UnitVer_IsNull)
                        {
                            if ((DbTypeOracle11 == this.m_dbType) ||
                                (DbTypeOracle12 == this.m_dbType) ||
                                (DbTypeOracle18 == this.m_dbType))
                            {
                                // On Oracle from UnitVersion 6 a character field keeps its
                                // operator out of the fragment: the fragment ends after the field
                                // name and the element entry carries operator, enclosure and name,
                                // e.g. fragment '... WHERE "F1" ' and element "= '(Tag.Comp)'";
                                // where restarts empty, so the next fragment has no closing quote
                                // to carry.
                                if ((DataType_NCHAR == fieldType) || (DataType_CHAR == fieldType))
                                {
                                    where = where + join + " " + m_TFCont1 + item.value.FieldName + m_TFCont2 + " ";
                                    this.m_whereList.Add(where);
                                    this.m_whereElem.Add(comp + " " + this.m_dateZone1 + this.m_cont1 + this.GetElmName(item.value.ElementType, item.value.ElementTagId, item.value.ElementId, item.value.FieldType, item.value.FieldAccuracy, item.value.ElementConst) + this.m_cont2 + this.m_dateZone2);
                                    where = string.Empty;
                                    this.IsExistISNULL = true;
                                    continue;
                                }
                            }
                        }

                        // Whereの定型句に変数を設定
                        where = where + join + " " + m_TFCont1 + item.value.FieldName + m_TFCont2 + " " + comp + " " + this.m_dateZone1 + this.m_cont1;
                        // General case: the fragment ends at the opening enclosure, e.g. "WHERE
                        // [F1] = '5' AND [F2] = '", the element name is recorded, and the closing
                        // enclosure (plus any date wrapper end) starts the next fragment, here
                        // "'". Two such conditions give fragments and elements that alternate
                        // fragment, element, fragment.
                        this.m_whereList.Add(where);
                        this.m_whereElem.Add(this.GetElmName(item.value.ElementType, item.value.ElementTagId, item.value.ElementId, item.value.FieldType, item.value.FieldAccuracy, item.value.ElementConst));
                        where = this.m_cont2 + this.m_dateZone2;
                    }
                }
            }

            // The trailing text is added unless no condition was written at all; after the Oracle
            // character case it can be an empty string, which is still added as the last fragment.
            if (!where.Equals("WHERE"))
            {
                // Where文字列をリストに追加(最後の文字)
                this.m_whereList.Add(where);
            }
        }

        /// <summary>
        /// DBコネクション種別取得
        /// </summary>
        /// <returns>DBコネクション種別</returns>
        private ushort GetConnectionType()
        {
            // Returns COM_TYP_CD of the first DB_COM row for the current triple, or 0 when none
            // matches; this reads the DataSet directly and does not consult the dictionary.
            ushort result = 0;
            string condition = string.Format("JB_ID = {0} and RTN_TYP_CD = {1} and ACT_ID = {2}", this.m_jobId, this.m_routine, this.m_actionId);
            DataRow[] connectRow = this.m_baseData.Tables["DB_COM"].Select(condition);
            if (connectRow.Length > 0)
            {
                result = connectRow[0].Field<ushort>("COM_TYP_CD");
            }

            return result;
        }

        /// <summary>
        /// SELECT文の作成
        /// </summary>
        /// <param name="str">SELECT文を格納するstring型の参照渡し</param>
        private void CreateSelectField(ref string str)
        {
            str = string.Empty;

            // ALLOCとFLDから該当項目を抽出
            StringBuilder builder = new StringBuilder();

            // DataTable作成(ALLOC)
            DataTable allocationTable = this.SelectedTable("ALLOC");

            // DataTable作成(FLD)
            DataTable fieldTable = this.SelectedFieldTable();

            // SELECT項目作成
            var fieldList =
                from allocationTable1 in allocationTable.AsEnumerable()
                join fieldTable1 in fieldTable.AsEnumerable()
                on allocationTable1.Field<ushort>("FLD_ID")
                equals fieldTable1.Field<ushort>("FLD_ID")
                where (allocationTable1.Field<ushort>("DLT_FG") == 0)
                orderby allocationTable1.Field<ushort>("ODR")
                select new
                {
                    // Select-list entries come from ALLOC rows joined to the table's FLD rows in
                    // ODR order, one entry per joined row.
                    FieldName = fieldTable1.Field<string>("DB_FLD_NM"),
                    FieldType = fieldTable1.Field<ushort>("DB_DT_TYP_CD"),
                    FieldAccuracy = fieldTable1.Field<ushort>("ACRCY_KP_FG"),
                    AllocClass = allocationTable1.Field<ushort>("ALLOC_CLS_CD"),
                    AllocTagId = allocationTable1.Field<ushort>("ALLOC_DT_TG_ID"),
                    AllocId = allocationTable1.Field<ushort>("ALLOC_DT_ID")
                };

            // SELECT項目文字列を作成
            var enumerator = fieldList.Select((value, index) => new { value, index });
            foreach (var item in enumerator)
            {
                if (item.index != 0)
                {
                    builder.Append(", ");
                }

                // Categories 4 and 5 (date and time, without and with offset) are selected through
                // a database-specific expression that returns them as text; every other category
                // is the quoted column name.
                ushort fieldType = item.value.FieldType;
                if (fieldType == 0)
                {
                    // No type on the field, so the category comes from the allocated element; the
                    // constant type is not passed here, so a constant element resolves to category
                    // 0 and is selected as a plain column.
                    fieldType = this.GetTypeCode(item.value.AllocClass, item.value.AllocTagId, item.value.AllocId);
                }

                // 書式で括る文字の設定
                if ((fieldType == 4) || (fieldType == 5))
                {
                    // 日付型の場合
                    builder.Append(this.CreateSelectDateFieldName(item.value.FieldName, fieldType, item.value.FieldAccuracy));
                }
                else
                {
                    // その他の型の場合
                    builder.Append(m_TFCont1 + item.value.FieldName + m_TFCont2);
                }
            }

            // 完成した文字列を格納
            str = builder.ToString();
        }

        /// <summary>
        /// UPDATE文の作成
        /// </summary>
        private void CreateUpdateList()
        {
            // DataTable作成(ALLOC)
            DataTable allocationTable = this.SelectedTable("ALLOC");

            // DataTable作成(FLD)
            DataTable fieldTable = this.SelectedFieldTable();

            // 更新項目作成
            var updList =
                from allocationTable1 in allocationTable.AsEnumerable()
                join fieldTable1 in fieldTable.AsEnumerable()
                on allocationTable1.Field<ushort>("FLD_ID")
                equals fieldTable1.Field<ushort>("FLD_ID")
                where (allocationTable1.Field<ushort>("DLT_FG") == 0)
                orderby allocationTable1.Field<ushort>("ODR")
                select new
                {
                    // Same ALLOC-to-FLD join as the SELECT builder, extended with the constant and
                    // constant-type columns that the SET values need.
                    FieldName = fieldTable1.Field<string>("DB_FLD_NM"),
                    FieldType = fieldTable1.Field<ushort>("DB_DT_TYP_CD"),
                    FieldAccuracy = fieldTable1.Field<ushort>("ACRCY_KP_FG"),
                    ElementType = allocationTable1.Field<ushort>("ALLOC_CLS_CD"),
                    ElementTagId = allocationTable1.Field<ushort>("ALLOC_DT_TG_ID"),
                    ElementId = allocationTable1.Field<ushort>("ALLOC_DT_ID"),
                    ElementConst = allocationTable1.Field<string>("ALLOC_CNST"),
                    ConstType = allocationTable1.Field<ushort>("ALLOC_DT_TYP_CD")
                };

            // UPDATE文
            StringBuilder builder = new StringBuilder("UPDATE " + m_TFCont1 + m_tableName + m_TFCont2 + " SET ");

            // 更新項目文字列を作成
            var enumerator = updList.Select((value, index) => new { value, index });
            foreach (var item in enumerator)
            {
                ushort fieldType = item.value.FieldType;
                if (fieldType == 0)
                {
                    // A field without a type takes the element's category; here ALLOC_DT_TYP_CD is
                    // passed, so a constant element gets the category of its declared data type.
                    fieldType = this.GetTypeCode(item.value.ElementType, item.value.ElementTagId, item.value.ElementId, item.value.ConstType);
                }

                // 書式で括る文字の設定
                this.SettingEnclosure(fieldType, item.value.FieldAccuracy);

                // フィールド名が設定されている場合のみ追加
                if (string.Empty != item.value.FieldName)
                {
                    // The separator depends on the row index, so the first assignment has no
                    // leading comma and every later one is preceded by ', '.
                    if (item.index != 0)
                    {
                        builder.Append(", ");
                    }

                    if (DataTypeConst == item.value.ElementType)
                    {
                        // Constants are written inline with doubled quotes, e.g. [F1] = 'A''B' for
                        // the input A'B, and open no gap.
                        string strConst = item.value.ElementConst.Replace("'", "''");
                        builder.Append(m_TFCont1 + item.value.FieldName + m_TFCont2 + " = " + this.m_cont1 + strConst + this.m_cont2);
                    }
                    else if (DataTypeServer == item.value.ElementType)
                    {
                        // サーバ取得日時のみの場合
                        string serverDate = this.GetServerDateString(fieldType);
                        // Server time is written as the database's own function, e.g. [UPD_DT] =
                        // CURRENT_TIMESTAMP on SQL Server, so no gap and no element are created.
                        builder.Append(m_TFCont1 + item.value.FieldName + m_TFCont2 + " = " + serverDate);
                    }
                    else
                    {
                        // A runtime value splits the statement: text up to the opening enclosure
                        // becomes a fragment, the element name goes into m_mainElem and the
                        // closing enclosure starts the next builder. Oracle date example: one
                        // fragment ends "= TO_TIMESTAMP('" and the next starts
                        // "','YYYYMMDDHH24MISS')".
                        builder.Append(m_TFCont1 + item.value.FieldName + m_TFCont2 + " = " + this.m_dateZone1 + this.m_cont1);
                        this.m_strArray.Add(builder.ToString());
                        this.m_mainElem.Add(this.GetElmName(item.value.ElementType, item.value.ElementTagId, item.value.ElementId, item.value.FieldType, item.value.FieldAccuracy, item.value.ElementConst));

                        // 文字列判定
                        builder = new StringBuilder(this.m_cont2 + this.m_dateZone2);
                    }
                }
            }

            // The SET tail is joined to the first WHERE fragment with a space, or pushed alone
            // when there are no WHERE fragments.
            this.ConcatWhere(builder.ToString());
        }

        /// <summary>
        /// UPSERT文の作成
        /// </summary>
        private void CreateUpsertList()
        {
            // UPDATEで対象データが無しの場合にINSERT文を作成を確認
            string key = string.Format("{0}_{1}_{2}_{3}", "DB_COM", m_jobId, m_routine, m_actionId);
            DataRow[] dbComRows;
            // Uses the dictionary when CreateChashData indexed this triple and otherwise queries
            // DB_COM directly.
            if (m_chashTable.ContainsKey(key))
            {
                dbComRows = m_chashTable[key].ToArray();
            }
            else
            {
                // 格納先を指定
                string condition = string.Format("JB_ID = {0} and RTN_TYP_CD = {1} and ACT_ID = {2}", this.m_jobId, this.m_routine, this.m_actionId);
                dbComRows = this.m_baseData.Tables["DB_COM"].Select(condition);
            }

            if (dbComRows.Length == 0)
            {
                return;
            }

            // The upsert INSERT is built only when DB_COM has an NO_TRGT_INS_FG column and that
            // flag is nonzero on the first matching row; any early return leaves the UPDATE lists
            // untouched.
            if (!this.m_baseData.Tables["DB_COM"].Columns.Contains("NO_TRGT_INS_FG"))
            {
                return;
            }

            if (dbComRows[0].Field<ushort>("NO_TRGT_INS_FG") == 0)
            {
                return;
            }

            // UPDATEリストを一時保存
            List<string> updWhereList = new List<string>(m_strArray);
            m_strArray.Clear();

            // Updateの値項目リストを一時保持
            List<string> updateElementList = new List<string>(m_mainElem);
            m_mainElem.Clear();

            // Upsert用INSERT文を作成
            CreateInsertList(true);
            // The INSERT fragments move to m_upsert and m_strArray becomes a new list holding the
            // UPDATE fragments again.
            this.m_upsert = new List<string>(m_strArray);
            m_strArray = new List<string>(updWhereList);

            // INSERT文の値項目リストを一時保持
            this.m_upsertElm = new List<string>(m_mainElem);
            m_mainElem = new List<string>(updateElementList);
            if (m_upsert.Count > 0)
            {
                int count = m_upsert.Count - 1;
                // The semicolon is added here because CreateTemplate terminates only m_strArray.
                m_upsert[count] = m_upsert[count] + ";";
            }
        }

        /// <summary>
        /// INSERT文の作成
        /// </summary>
        private void CreateInsertList(bool isUpsert = false)
        {
            // DataTable作成(ALLOC)
            DataTable allocationTable = this.SelectedTable("ALLOC");

            // DataTable作成(FLD)
            DataTable fieldTable = this.SelectedFieldTable();

            // Column names already listed in the INSERT; the upsert pass checks it so a WHERE
            // column is not listed twice.
            List<string> selectFieldName = new List<string>();

            // 登録項目作成
            var updList =
                from allocationTable1 in allocationTable.AsEnumerable()
                join fieldTable1 in fieldTable.AsEnumerable()
                on allocationTable1.Field<ushort>("FLD_ID")
                equals fieldTable1.Field<ushort>("FLD_ID")
                where (allocationTable1.Field<ushort>("DLT_FG") == 0)
                orderby allocationTable1.Field<ushort>("ODR")
                select new
                {
                    FieldName = fieldTable1.Field<string>("DB_FLD_NM"),
                    FieldType = fieldTable1.Field<ushort>("DB_DT_TYP_CD"),
                    FieldAccuracy = fieldTable1.Field<ushort>("ACRCY_KP_FG"),
                    ElementType = allocationTable1.Field<ushort>("ALLOC_CLS_CD"),
                    ElementTagId = allocationTable1.Field<ushort>("ALLOC_DT_TG_ID"),
                    ElementId = allocationTable1.Field<ushort>("ALLOC_DT_ID"),
                    ElementConst = allocationTable1.Field<string>("ALLOC_CNST"),
                    ConstType = allocationTable1.Field<ushort>("ALLOC_DT_TYP_CD")
                };

            // INSERT INTO TABLE(
            StringBuilder builder = new StringBuilder("INSERT INTO " + m_TFCont1 + m_tableName + m_TFCont2 + " (");

            // VALUES(　文字列作成
            StringBuilder valueStrings = new StringBuilder(") VALUES (");

            var enumerator = updList.Select((value, index) => new { value, index });
            foreach (var item in enumerator)
            {
                ushort fieldType = item.value.FieldType;
                if (fieldType == 0)
                {
                    fieldType = this.GetTypeCode(item.value.ElementType, item.value.ElementTagId, item.value.ElementId, item.value.ConstType);
                }

                // 書式で括る文字の設定
                this.SettingEnclosure(fieldType, item.value.FieldAccuracy);

                // The column list and the VALUES list get a separator at the same rows, so columns
                // and values stay paired one-to-one.
                if (item.index != 0)
                {
                    builder.Append(", ");
                    valueStrings.Append(", ");
                }

                // INSERT INTO TABLE(
                builder.Append(m_TFCont1 + item.value.FieldName + m_TFCont2);
                selectFieldName.Add(item.value.FieldName);

                if (DataTypeConst == item.value.ElementType)
                {
                    // Constants are written inline between the column's enclosure characters with
                    // single quotes doubled, and open no gap.
                    string strConst = item.value.ElementConst.Replace("'", "''");
                    valueStrings.Append(this.m_cont1 + strConst + this.m_cont2);
                }
                else if (DataTypeServer == item.value.ElementType)
                {
                    // サーバ取得日時のみの場合
                    string serverDate = this.GetServerDateString(fieldType);
                    valueStrings.Append(serverDate);
                }
                else
                {
                    // サーバ取得日時以外の場合
                    valueStrings.Append(this.m_dateZone1 + this.m_cont1);
                    // A runtime value closes the current VALUES text at the opening enclosure and
                    // pushes it as a fragment; the closing enclosure starts the next builder. The
                    // column list is kept apart and prepended to the first fragment at the end.
                    this.m_strArray.Add(valueStrings.ToString());

                    // 数値Elementリストに追加
                    this.m_mainElem.Add(this.GetElmName(item.value.ElementType, item.value.ElementTagId, item.value.ElementId, item.value.FieldType, item.value.FieldAccuracy, item.value.ElementConst));

                    // 文字列判定
                    valueStrings = new StringBuilder(this.m_cont2 + this.m_dateZone2);
                }
            }

            // For an upsert, each WHERE condition using '=' whose column is not yet listed becomes
            // an extra column and value, so the inserted row carries the values the UPDATE
            // filtered on; conditions with other operators are left out.
            if (isUpsert)
            {
                // DataTable作成(WHR_CND)
                DataTable whereTable = this.SelectedTable("WHR_CND");

                // Where文字列作成
                var whereList =
                    from whereTable1 in whereTable.AsEnumerable()
                    join fieldTable1 in fieldTable.AsEnumerable()
                    on whereTable1.Field<ushort>("FLD_ID")
                    equals fieldTable1.Field<ushort>("FLD_ID")
                    where (whereTable1.Field<ushort>("DLT_FG") == 0)
                    orderby whereTable1.Field<ushort>("ODR")
                    select new
                    {
                        JoinType = whereTable1.Field<ushort>("JN_TYP_CD"),
                        FieldName = fieldTable1.Field<string>("DB_FLD_NM"),
                        FieldType = fieldTable1.Field<ushort>("DB_DT_TYP_CD"),
                        FieldAccuracy = fieldTable1.Field<ushort>("ACRCY_KP_FG"),
                        CompairType = whereTable1.Field<ushort>("CMPRNG_TYP_CD"),
                        ElementType = whereTable1.Field<ushort>("CMPRNG_CLS_CD"),
                        ElementId = whereTable1.Field<ushort>("CMPRNG_DT_ID"),
                        ElementTagId = whereTable1.Field<ushort>("CMPRNG_DT_TG_ID"),
                        ElementConst = whereTable1.Field<string>("CMPRNG_CNST"),
                        ConstType = whereTable1.Field<ushort>("CMPRNG_DT_TYP_CD")
                    };

                foreach (var item in whereList)
                {
                    // 「=」の場合には、Insert文にも追加する
                    if (CompairEqual == item.CompairType)
                    {
                        // まだ追加されていない場合は項目を追加
                        if (!selectFieldName.Contains(item.FieldName))
                        {
                            ushort fieldType = item.FieldType;
                            if (fieldType == 0)
                            {
                                // Same type fallback as the main loop, taken from the WHERE row's
                                // comparison columns instead of ALLOC.
                                fieldType = this.GetTypeCode(item.ElementType, item.ElementTagId, item.ElementId, item.ConstType);
                            }

                            // 書式で括る文字の設定
                            this.SettingEnclosure(fieldType, item.FieldAccuracy);
                            builder.Append(", ");
                            valueStrings.Append(", ");
                            builder.Append(m_TFCont1 + item.FieldName + m_TFCont2);
                            if (DataTypeConst == item.ElementType)
                            {
                                string strConst = item.ElementConst.Replace("'", "''");
                                valueStrings.Append(this.m_cont1 + strConst + this.m_cont2);
                            }
                            else if (DataTypeServer == item.ElementType)
                            {
                                // サーバ取得日時のみの場合
                                string serverDate = this.GetServerDateString(fieldType);
                                valueStrings.Append(serverDate);
                            }
                            else
                            {
                                // サーバ取得日時以外の場合
                                valueStrings.Append(this.m_dateZone1 + this.m_cont1);
                                this.m_strArray.Add(valueStrings.ToString());

                                // 数値Elementリストに追加
                                this.m_mainElem.Add(this.GetElmName(item.ElementType, item.ElementTagId, item.ElementId, item.FieldType, item.FieldAccuracy, item.ElementConst));

                                // 文字列判定
                                valueStrings = new StringBuilder(this.m_cont2 + this.m_dateZone2);
                            }
                        }
                    }
                }
            }

            if (0 < this.m_strArray.Count)
            {
                // With gaps, the column list is prepended to the first fragment and the closing
                // ')' goes on a new last fragment, e.g. on MySQL ["INSERT INTO `T` (`A`, `B`)
                // VALUES (5, '", "')"] with one element for B; without gaps the whole statement is
                // one entry.
                this.m_strArray[0] = builder.ToString() + this.m_strArray[0];
                this.m_strArray.Add(valueStrings.ToString() + ")");
            }
            else
            {
                this.m_strArray.Add(builder.ToString() + valueStrings.ToString() + ")");
            }

            // メンバ変数の初期化
            selectFieldName.Clear();
        }

        /// <summary>
        /// MultiINSERT文の作成
        /// </summary>
        private void CreateMultiInsertList()
        {
            // 処理単位
            ushort dataCount = 1;

            // DataTable作成(ALLOC)
            DataTable allocationTable = this.SelectedTable("ALLOC");

            // DataTable作成(FLD)
            DataTable fieldTable = this.SelectedFieldTable();

            List<string> selectFieldName = new List<string>();
            // Pieces of one VALUES row: the first is '(' plus the first opening enclosure, each
            // middle piece closes one value and opens the next, and the last closes the row with
            // ')'.
            List<string> baseString = new List<string>();

            // 登録項目作成
            var updList =
                from allocationTable1 in allocationTable.AsEnumerable()
                join fieldTable1 in fieldTable.AsEnumerable()
                on allocationTable1.Field<ushort>("FLD_ID")
                equals fieldTable1.Field<ushort>("FLD_ID")
                where (allocationTable1.Field<ushort>("DLT_FG") == 0)
                orderby allocationTable1.Field<ushort>("ODR")
                select new
                {
                    FieldName = fieldTable1.Field<string>("DB_FLD_NM"),
                    FieldType = fieldTable1.Field<ushort>("DB_DT_TYP_CD"),
                    FieldAccuracy = fieldTable1.Field<ushort>("ACRCY_KP_FG"),
                    ElementType = allocationTable1.Field<ushort>("ALLOC_CLS_CD"),
                    ElementTagId = allocationTable1.Field<ushort>("ALLOC_DT_TG_ID"),
                    ElementId = allocationTable1.Field<ushort>("ALLOC_DT_ID"),
                    ElementConst = allocationTable1.Field<string>("ALLOC_CNST"),
                    ConstType = allocationTable1.Field<ushort>("ALLOC_DT_TYP_CD")
                };

            // INSERT INTO TABLE(
            StringBuilder builder = new StringBuilder("INSERT INTO " + m_TFCont1 + m_tableName + m_TFCont2 + " (");

            // VALUES(　文字列作成
            StringBuilder valueStrings = new StringBuilder(") VALUES ");
            StringBuilder egoValueStrings = new StringBuilder("(");
            StringBuilder valueStrings1 = new StringBuilder();
            StringBuilder valueStrings2 = new StringBuilder();

            // Bare 'Tag.Component' names, one per column, used to label every row's values in
            // m_mainElem.
            List<string> chkElm = new List<string>();

            string where;
            DataRow[] rows;
            foreach (var item in updList.Select((value, index) => new { value, index }))
            {
                ushort fieldType = item.value.FieldType;
                if (fieldType == 0)
                {
                    fieldType = this.GetTypeCode(item.value.ElementType, item.value.ElementTagId, item.value.ElementId, item.value.ConstType);
                }

                // 処理単位が1の場合
                if (dataCount == 1)
                {
                    // 対象デバイスのデータ配列数を取得
                    where = "TG_ID = " + item.value.ElementTagId.ToString();
                    // While dataCount is still 1 each column's device is looked up; the first
                    // DEV_TAG row found sets dataCount from ARY_SZ for the whole statement, and
                    // later columns are looked up again only if that size was 1.
                    rows = this.m_baseData.Tables["DEV_TAG"].Select(where);
                    if (rows.Length > 0)
                    {
                        dataCount = rows[0].Field<ushort>("ARY_SZ");
                        // Example: ARY_SZ 3 with 2 columns gives a record size of 6.
                        this.m_dataFieldRecordSize = dataCount * updList.Count();
                    }
                }

                // 書式で括る文字の設定
                SettingEnclosure(fieldType, item.value.FieldAccuracy);

                if (item.index != 0)
                {
                    egoValueStrings.Append(", ");
                }

                egoValueStrings.Append(this.m_cont1);
                // Each piece ends at an opening enclosure and the closing enclosure of the same
                // column starts the next piece, so two character columns give "('", "', '" and,
                // after the loop, "')".
                baseString.Add(egoValueStrings.ToString());
                egoValueStrings = new StringBuilder();

                // INSERT INTO TABLE(
                if (item.index != 0)
                {
                    builder.Append(", ");
                    valueStrings1.Append(", ");
                    valueStrings2.Append(", ");
                }

                builder.Append(m_TFCont1 + item.value.FieldName + m_TFCont2);
                selectFieldName.Add(item.value.FieldName);
                egoValueStrings.Append(this.m_cont2);

                // valueStrings1 and valueStrings2 describe the first and the last row with indexed
                // names such as '(Tag.A[1])' and '(Tag.A[3])'; only the call with a count above 1
                // adds the column's size times that count to ElementSize and SqlTotalLength.
                valueStrings1.Append(this.m_cont1 + this.GetminsertElmName(item.value.ElementType, item.value.ElementTagId, item.value.ElementId, 1, item.value.FieldAccuracy) + this.m_cont2);
                valueStrings2.Append(this.m_cont1 + this.GetminsertElmName(item.value.ElementType, item.value.ElementTagId, item.value.ElementId, dataCount, item.value.FieldAccuracy) + this.m_cont2);
                // Kind 2 returns the bare 'Tag.Component' name and adds no size.
                chkElm.Add(this.GetminsertElmName(2, item.value.ElementTagId, item.value.ElementId, 1, item.value.FieldAccuracy));
            }
            egoValueStrings.Append(")");
            baseString.Add(egoValueStrings.ToString());

            // For each row index 1..dataCount one element per column and the matching pieces are
            // added. With 2 columns and 3 rows the fragments are "('", "', '", "'),('", "', '",
            // "'),('", "', '", "')": 7 fragments around 6 elements.
            for (int cnt = 1; cnt < dataCount + 1; cnt++)
            {
                for (int elmCnt = 0; elmCnt < chkElm.Count(); elmCnt++)
                {
                    if (elmCnt < chkElm.Count() - 1)
                    {
                        if ((cnt != 1 && elmCnt == 0))
                        {
                            // Element texts wrap the indexed name in the closing enclosure left by
                            // the last SettingEnclosure call of the loop above, e.g.
                            // "'(Tag.A[2])',"; the first element of every row after the first also
                            // gets a leading '('.
                            this.m_mainElem.Add("(" + this.m_cont2 + "(" + chkElm[elmCnt] + "[" + cnt + "])" + this.m_cont2 + ",");
                        }
                        else
                        {
                            this.m_mainElem.Add(this.m_cont2 + "(" + chkElm[elmCnt] + "[" + cnt + "])" + this.m_cont2 + ",");
                        }
                    }
                    else
                    {
                        // The last column's element ends with '),' between rows and with nothing
                        // after the final row.
                        if (cnt < dataCount)
                        {
                            this.m_mainElem.Add(this.m_cont2 + "(" + chkElm[elmCnt] + "[" + cnt + "])" + this.m_cont2 + "),");
                        }
                        else
                        {
                            this.m_mainElem.Add(this.m_cont2 + "(" + chkElm[elmCnt] + "[" + cnt + "])" + this.m_cont2);
                        }
                    }
                }

                for (int strCnt = 0; strCnt < baseString.Count(); strCnt++)
                {
                    if (strCnt == 0)
                    {
                        // Piece 0 opens only the first row; each later row is opened by the
                        // previous row's last piece, which carries ',' plus piece 0.
                        if (cnt == 1)
                        {
                            this.m_strArray.Add(baseString[strCnt]);
                        }
                    }
                    else if (strCnt == baseString.Count() - 1)
                    {
                        if (cnt == dataCount)
                        {
                            this.m_strArray.Add(baseString[strCnt]);
                        }
                        else
                        {
                            this.m_strArray.Add(baseString[strCnt] + "," + baseString[0]);
                        }
                    }
                    else
                    {
                        this.m_strArray.Add(baseString[strCnt]);
                    }
                }
            }

            // The abbreviated form is produced only for arrays; with dataCount 3 it reads like
            // 'INSERT INTO [T] ([A], [B]) VALUES (first row values),...,(third row values);'.
            if (dataCount > 1)
            {
                // Element追加
                valueStrings1.Append("),...,(" + valueStrings2.ToString() + ");");
                this.m_minsertElm = builder.ToString() + ") VALUES (" + valueStrings1.ToString();
            }

            // The column list and ') VALUES ' are prepended to the first piece; indexing
            // m_strArray[0] requires that the row loop emitted at least one piece, i.e. dataCount
            // of at least 1.
            this.m_strArray[0] = builder.ToString() + valueStrings + this.m_strArray[0];
            selectFieldName.Clear();
        }

        /// <summary>
        /// DELETE文の作成
        /// </summary>
        private void CreateDeleteList()
        {
            // DELETE opens no value gaps of its own; its variable parts are only the WHERE
            // fragments and the names in m_whereElem.
            string deleteString = "DELETE FROM " + m_TFCont1 + m_tableName + m_TFCont2;
            this.ConcatWhere(deleteString);
        }

        /// <summary>
        /// BaseStringのリストと条件式のStringを結合
        /// </summary>
        /// <param name="baseString">条件式の前に付けるSELECT文、UPDATE文などのstring</param>
        private void ConcatWhere(string baseString)
        {
            // Whereリスト数が0以上の場合
            if (this.m_whereList.Count > 0)
            {
                // The head is prefixed onto m_whereList[0] in place, and the WHERE fragments
                // follow it into m_strArray in order; calling this twice in one template would
                // prefix a second head.
                this.m_whereList[0] = baseString + " " + this.m_whereList[0];
                this.m_strArray.AddRange(this.m_whereList);
            }
            else
            {
                // 0以下の場合
                this.m_strArray.Add(baseString);
            }
        }

        /// <summary>
        /// プロシージャーSQLテンプレートを作成
        /// </summary>
        private void CreateProcedure()
        {
            // Exits with no fragments for every database code other than the three Oracle and five
            // SQL Server codes.
            if ((this.m_dbType != DbTypeOracle11) &&
                (this.m_dbType != DbTypeOracle12) &&
                (this.m_dbType != DbTypeOracle18) &&
                (this.m_dbType != DbTypeSQLServer2008) &&
                (this.m_dbType != DbTypeSQLServer2012) &&
                (this.m_dbType != DbTypeSQLServer2014) &&
                (this.m_dbType != DbTypeSQLServer2016) &&
                (this.m_dbType != DbTypeSQLServer2017))
            {
                return;
            }

            // DataTable作成(DB_COM)
            DataTable dbComTable = this.SelectedTable("DB_COM");

            // DataTable作成(ALLOC)
            DataTable allocationTable = this.SelectedTable("ALLOC");

            // DataTable作成(FLD)
            DataTable fieldTable = this.SelectedFieldTable();

            // Rows[0] requires the filtered DB_COM table to hold at least one row for the current
            // triple.
            DataRow dbcomRow = dbComTable.Rows[0];

            DataTable optionCondTable;
            // When the DataSet has an OPTION_CONDITIONS table, its first row for this triple
            // replaces the DB_COM row as the source of the STRD_VL_* settings read below, and
            // likewise requires at least one such row.
            if (m_baseData.Tables.Contains("OPTION_CONDITIONS"))
            {
                optionCondTable = this.SelectedTable("OPTION_CONDITIONS");
                dbcomRow = optionCondTable.Rows[0];
            }

            // 引数項目作成
            var updList =
                from allocationTable1 in allocationTable.AsEnumerable()
                join fieldTable1 in fieldTable.AsEnumerable()
                on allocationTable1.Field<ushort>("FLD_ID")
                equals fieldTable1.Field<ushort>("FLD_ID")
                where (allocationTable1.Field<ushort>("DLT_FG") == 0)
                orderby allocationTable1.Field<ushort>("ODR")
                select new
                {
                    FieldName = fieldTable1.Field<string>("DB_FLD_NM"),
                    FieldType = fieldTable1.Field<ushort>("DB_DT_TYP_CD"),
                    FieldAccuracy = fieldTable1.Field<ushort>("ACRCY_KP_FG"),
                    ElementType = allocationTable1.Field<ushort>("ALLOC_CLS_CD"),
                    ElementTagId = allocationTable1.Field<ushort>("ALLOC_DT_TG_ID"),
                    ElementId = allocationTable1.Field<ushort>("ALLOC_DT_ID"),
                    ElementConst = allocationTable1.Field<string>("ALLOC_CNST"),
                    ConstType = allocationTable1.Field<ushort>("ALLOC_DT_TYP_CD")
                };

            StringBuilder builder = new StringBuilder();

            // SQL Serverの場合
            if ((DbTypeSQLServer2008 == this.m_dbType) ||
               (DbTypeSQLServer2012 == this.m_dbType) ||
               (DbTypeSQLServer2014 == this.m_dbType) ||
               (DbTypeSQLServer2016 == this.m_dbType) ||
               (this.m_dbType == DbTypeSQLServer2017))
            {
                // 関数の戻値判定項目値連番が指定されている場合は追加
                if ((ushort)dbcomRow["STRD_VL_NTC_FG"] == 1)
                {
                    // On SQL Server with STRD_VL_NTC_FG 1 the template starts with a return-value
                    // element: fragment "'", then the element, then a fragment beginning "' = "
                    // followed by the procedure call.
                    builder.Append("'");
                    this.m_strArray.Add(builder.ToString());
                    // The three-argument GetElmName call uses the default field type, accuracy and
                    // constant, so a server-time kind here gets the non-offset, non-millisecond
                    // placeholder.
                    this.m_mainElem.Add(this.GetElmName((ushort)dbcomRow["STRD_VL_CLS_CD"], (ushort)dbcomRow["STRD_VL_DT_TG_ID"], (ushort)dbcomRow["STRD_VL_DT_ID"]));
                    builder = new StringBuilder("' = ");
                }
            }

            // The procedure name is m_tableName as found, written without the identifier quoting
            // characters used for table names.
            builder.Append(m_tableName + "(");

            // 引数文字列作成
            var enumerator = updList.Select((value, index) => new { value, index });
            foreach (var item in enumerator)
            {
                ushort fieldType = item.value.FieldType;
                if (fieldType == 0)
                {
                    fieldType = this.GetTypeCode(item.value.ElementType, item.value.ElementTagId, item.value.ElementId, item.value.ConstType);
                }

                // 書式で括る文字の設定
                this.SettingEnclosure(fieldType, item.value.FieldAccuracy);

                if (item.index != 0)
                {
                    builder.Append(", ");
                }

                if (DataTypeConst == item.value.ElementType)
                {
                    // Constants are written inline between the enclosure characters chosen for
                    // their type.
                    builder.Append(this.m_cont1 + item.value.ElementConst + this.m_cont2);
                }
                else
                {
                    // 定数以外の場合
                    builder.Append(this.m_dateZone1 + this.m_cont1);
                    // Every argument that is not a constant opens a gap here, with its name from
                    // GetElmName in m_mainElem.
                    this.m_strArray.Add(builder.ToString());

                    // 数値Elementリストに追加
                    this.m_mainElem.Add(this.GetElmName(item.value.ElementType, item.value.ElementTagId, item.value.ElementId, item.value.FieldType, item.value.FieldAccuracy, item.value.ElementConst));

                    // 文字列判定
                    builder = new StringBuilder(this.m_cont2 + this.m_dateZone2);
                }
            }

            builder.Append(")");
            // The closing parenthesis ends the last fragment, e.g. "PROC1('A', '" and "')" around
            // one element.
            this.m_strArray.Add(builder.ToString());
        }

        /// <summary>
        /// DBコネクション種別取得
        /// </summary>
        /// <returns>DBコネクション種別</returns>
        private decimal GetDbType()
        {
            decimal result = 0;

            // 格納先を指定
            string condition = string.Format("{0}_{1}_{2}_{3}", "DB_COM", this.m_jobId, this.m_routine, this.m_actionId);
            DataRow[] dbComRows;
            // Uses the dictionary entry for the triple when present and otherwise queries DB_COM
            // directly.
            if (m_chashTable.ContainsKey(condition))
            {
                dbComRows = m_chashTable[condition].ToArray();
            }
            else
            {
                // 格納先を指定
                condition = string.Format("JB_ID = {0} and RTN_TYP_CD = {1} and ACT_ID = {2}", this.m_jobId, this.m_routine, this.m_actionId);
                dbComRows = this.m_baseData.Tables["DB_COM"].Select(condition);
            }

            if (dbComRows.Length > 0)
            {
                // The database code comes from DB_COM through ACS_TBL (on TBL_ID) to SRV (on
                // SRV_ID); the first joined row wins, and any break in that chain leaves 0.
                var query =
                    from dbcom in dbComRows
                    join tables in m_baseData.Tables["ACS_TBL"].AsEnumerable()
                        on dbcom.Field<ushort>("TBL_ID")
                        equals tables.Field<ushort>("TBL_ID")
                    join server in m_baseData.Tables["SRV"].AsEnumerable()
                    on tables.Field<ushort>("SRV_ID")
                    equals server.Field<ushort>("SRV_ID")
                    select new
                    {
                        DbTypeCode = server.Field<decimal>("DB_TYP_CD")
                    };

                if (query.Count() > 0)
                {
                    result = query.First().DbTypeCode;
                }
            }

            // Identifier quotes follow from the code: double quotes for Oracle and PostgreSQL,
            // backticks for MySQL, square brackets for every other nonzero code (SQL Server,
            // Access and any unlisted value) and none for 0. Example: 21400 gives [T].
            if ((DbTypeOracle11 == result) ||
                (DbTypeOracle12 == result) ||
                (DbTypeOracle18 == result) ||
                (DbTypePostgreSQL == result))
            {
                m_TFCont1 = "\"";
                m_TFCont2 = "\"";
            }
            else if (DbTypeMySQL == result)
            {
                m_TFCont1 = "`";
                m_TFCont2 = "`";
            }
            else if (0 != result)
            {
                m_TFCont1 = "[";
                m_TFCont2 = "]";
            }
            else
            {
                m_TFCont1 = string.Empty;
                m_TFCont2 = string.Empty;
            }

            return result;
        }

        /// <summary>
        /// テーブル情報から要る箇所だけを抜き出したテーブルを作成する
        /// </summary>
        /// <param name="tableName">テーブル名</param>
        /// <returns>作成されたDataTable</returns>
        private DataTable SelectedTable(string tableName)
        {
            // 返却用テーブル
            DataTable retTable = this.m_baseData.Tables[tableName].Clone();

            // キャッシュのキー
            string idx = string.Format("{0}_{1}_{2}_{3}", tableName, this.m_jobId, this.m_routine, this.m_actionId);
            // A hit copies the pre-filtered rows into a clone of the table's schema, so callers
            // get a detached table and never read the DataSet rows through it.
            if (m_chashTable.ContainsKey(idx))
            {
                // メモリ上のDataTable
                foreach (DataRow item in m_chashTable[idx])
                {
                    retTable.ImportRow(item);
                }
            }
            else
            {
                // データ取得テーブル
                DataView dv = this.m_baseData.Tables[tableName].DefaultView;
                DataRowView[] rows;
                if (this.m_baseData.Tables[tableName].Columns.Contains("DLT_FG"))
                {
                    // Without the dictionary the table's DefaultView is sorted on the key columns
                    // and FindRows returns the rows whose DLT_FG is 0; the Sort set here stays on
                    // that DefaultView after the call.
                    dv.Sort = "JB_ID,RTN_TYP_CD,ACT_ID,DLT_FG";
                    rows = dv.FindRows(new object[] { this.m_jobId, this.m_routine, this.m_actionId, 0 });
                }
                else
                {
                    dv.Sort = "JB_ID,RTN_TYP_CD,ACT_ID";
                    // Tables without a DLT_FG column are matched on the triple alone.
                    rows = dv.FindRows(new object[] { this.m_jobId, this.m_routine, this.m_actionId });
                }

                foreach (DataRowView item in rows)
                {
                    // Same ALLOC rule as the dictionary build: rows with ALLOC_DT_ID and
                    // ALLOC_DT_TYP_CD both 0 are skipped unless ALLOC_CLS_CD lies in 203..206.
                    if (("ALLOC" == tableName) && ((ushort)item["ALLOC_DT_ID"] == 0) && ((ushort)item["ALLOC_DT_TYP_CD"] == 0) && (((ushort)item["ALLOC_CLS_CD"] < 203) || ((ushort)item["ALLOC_CLS_CD"] > 206)))
                    {
                        continue;
                    }

                    retTable.ImportRow(item.Row);
                }
            }

            return retTable;
        }

        /// <summary>
        /// 自身のテーブル情報のFLD_IDと一致する要る箇所だけを抜き出したテーブルを作成する
        /// </summary>
        /// <returns>作成されたDataTable</returns>
        private DataTable SelectedFieldTable()
        {
            // 返却用テーブル
            DataTable retTable = this.m_baseData.Tables["FLD"].Clone();

            // FLDテーブル情報
            var fieldQuery = from sel in m_baseData.Tables["FLD"].AsEnumerable()
                             where (ushort)sel["TBL_ID"] == m_tableId
                             select sel;

            // Keeps every FLD row whose TBL_ID equals m_tableId, so CreateTableName must have run
            // first; with table ID 0 only FLD rows with TBL_ID 0 come back.
            foreach (DataRow item in fieldQuery)
            {
                retTable.ImportRow(item);
            }

            return retTable;
        }

        /// <summary>
        /// サーバ取得日時の文字列を取得する
        /// </summary>
        /// <param name="dataType">データ型区分</param>
        /// <returns>サーバ取得日時</returns>
        private string GetServerDateString(ushort dataType = 0)
        {
            // Unlisted database codes, including 0, return an empty string.
            string retServer = string.Empty;
            if ((DbTypeOracle11 == this.m_dbType) ||
                (DbTypeOracle12 == this.m_dbType) ||
                (DbTypeOracle18 == this.m_dbType))
            {
                retServer = "CURRENT_TIMESTAMP";
            }
            else if ((DbTypeSQLServer2008 == m_dbType) ||
                (DbTypeSQLServer2012 == m_dbType) ||
                (DbTypeSQLServer2014 == m_dbType) ||
                (DbTypeSQLServer2016 == m_dbType) ||
                (DbTypeSQLServer2017 == m_dbType))
            {
                // On SQL Server, category 5 (with offset) uses SYSDATETIMEOFFSET() so the value
                // carries the server's offset; every other category uses CURRENT_TIMESTAMP.
                if (5 == dataType)
                {
                    retServer = "SYSDATETIMEOFFSET()";
                }
                else
                {
                    retServer = "CURRENT_TIMESTAMP";
                }
            }
            else if ((DbTypeAccess2010 == this.m_dbType) ||
                    (DbTypeAccess2012 == this.m_dbType) ||
                    (DbTypeAccess2016 == this.m_dbType))
            {
                retServer = "NOW()";
            }
            else if (DbTypeMySQL == this.m_dbType)
            {
                // NOW(3) returns milliseconds, matching the three fractional digits that the MySQL
                // SELECT formatting keeps.
                retServer = "NOW(3)";
            }
            else if (DbTypePostgreSQL == this.m_dbType)
            {
                retServer = "CURRENT_TIMESTAMP";
            }

            return retServer;
        }

        /// <summary>
        /// データ型分類を取得する
        /// </summary>
        /// <param name="kind">区分・転送種別</param>
        /// <param name="tagId">デバイス一覧ID</param>
        /// <param name="id">アイテムID</param>
        /// <param name="type">データ型</param>
        /// <returns>データ型分類</returns>
        private ushort GetTypeCode(ushort kind, ushort tagId, ushort id, ushort type = 0)
        {
            string where = string.Empty;
            DataRow[] rows = new DataRow[0];
            ushort retCode = 0;
            // Kinds 1 to 4 (component, global, system and local variable) look up the element's
            // DT_TYP_CD through the dictionary or Select and map it with GetCategoryCode; the
            // first matching row is used, and a miss or an unknown kind gives 0.
            switch (kind)
            {
                // コンポーネント
                case 1:
                    // 格納先を指定
                    where = string.Format("{0}_{1}_{2}", "CMPNT", tagId, id);
                    if (m_chashTable.ContainsKey(where))
                    {
                        rows = m_chashTable[where].ToArray();
                    }
                    else
                    {
                        // 格納先を指定
                        where = "TG_ID = " + tagId.ToString() + " and CMPNT_ID = " + id.ToString();
                        rows = this.m_baseData.Tables["CMPNT"].Select(where);
                    }

                    if (rows.Length > 0)
                    {
                        retCode = this.GetCategoryCode(rows[0].Field<ushort>("DT_TYP_CD"));
                    }

                    break;

                // グローバル変数
                case 2:
                    // 格納先を指定
                    where = string.Format("{0}_{1}", "GLBL_VAR", id);
                    if (m_chashTable.ContainsKey(where))
                    {
                        rows = m_chashTable[where].ToArray();
                    }
                    else
                    {
                        // 格納先を指定
                        where = "GLBL_VAR_ID = " + id.ToString();
                        rows = this.m_baseData.Tables["GLBL_VAR"].Select(where);
                    }

                    if (rows.Length > 0)
                    {
                        retCode = this.GetCategoryCode(rows[0].Field<ushort>("DT_TYP_CD"));
                    }

                    break;

                // システム変数
                case 3:
                    // 格納先を指定
                    where = string.Format("{0}_{1}", "SYS_VAR", id);
                    if (m_chashTable.ContainsKey(where))
                    {
                        rows = m_chashTable[where].ToArray();
                    }
                    else
                    {
                        // 格納先を指定
                        where = "SYS_VAR_ID = " + id.ToString();
                        rows = this.m_baseData.Tables["SYS_VAR"].Select(where);
                    }

                    if (rows.Length > 0)
                    {
                        retCode = this.GetCategoryCode(rows[0].Field<ushort>("DT_TYP_CD"));
                    }

                    break;

                // ローカル変数
                case 4:
                    // 格納先を指定
                    where = string.Format("{0}_{1}", "LCL_VAR", id);
                    if (m_chashTable.ContainsKey(where))
                    {
                        rows = m_chashTable[where].ToArray();
                    }
                    else
                    {
                        // 格納先を指定
                        where = "LCL_VAR_ID = " + id.ToString();
                        rows = this.m_baseData.Tables["LCL_VAR"].Select(where);
                    }

                    if (rows.Length > 0)
                    {
                        retCode = this.GetCategoryCode(rows[0].Field<ushort>("DT_TYP_CD"));
                    }

                    break;

                // 定数
                case 101:
                    // A constant has no row to look up, so the caller's data type code is mapped
                    // instead; callers that omit it get category 0.
                    retCode = this.GetCategoryCode(type);
                    break;
                case 203:
                case 204:
                case 205:
                case 207:
                    // サーバ取得日時
                    retCode = 4;
                    break;
                case 206:
                    // 予約
                    retCode = 3;
                    break;

                default:
                    break;
            }

            // On PostgreSQL category 3 becomes 6, which SettingEnclosure renders with plain single
            // quotes instead of N'...'. Example: a PostgreSQL global variable with DT_TYP_CD 301
            // maps to 3 and then to 6.
            if ((DbTypePostgreSQL == m_dbType) && (3 == retCode))
            {
                // PostgreSQLでDataType_NCHARの場合
                retCode = 6;
            }

            return retCode;
        }

        /// <summary>
        /// 引数のデータタイプを元にデータ型分類を判定する。
        /// </summary>
        /// <param name="detailTypeCode">データタイプ</param>
        /// <returns>データ型分類(ushort)</returns>
        private ushort GetCategoryCode(ushort detailTypeCode)
        {
            // The category chosen here drives SettingEnclosure, where 0 falls through to plain
            // single quotes.
            ushort type = 0;
            // The categories are: 1 integer, 2 floating point, 3 string, 4 date and time, 5 date
            // and time with offset. 401 maps to 4 and 402 maps to 5. Any other code gives 0.
            if ((101 <= detailTypeCode) && (107 >= detailTypeCode))
            {
                // 数値
                type = 1;
            }
            else if ((201 == detailTypeCode) || (202 == detailTypeCode))
            {
                // 浮動小数点
                type = 2;
            }
            else if ((301 == detailTypeCode) || (303 == detailTypeCode))
            {
                // 文字列
                type = 3;
            }
            else if (401 == detailTypeCode)
            {
                // 日付時刻型
                type = 4;
            }
            else if (402 == detailTypeCode)
            {
                // 日付時刻型
                type = 5;
            }

            return type;
        }

        /// <summary>
        /// 項目名/数値用SQLアイテムコードを取得する
        /// </summary>
        /// <param name="kind">区分・転送種別</param>
        /// <param name="tagId">デバイス一覧ID</param>
        /// <param name="id">アイテムID</param>
        /// <param name="fieldType">DB_FLD TBL：DB_DT_TYP_CD</param>
        /// <param name="accuracy">DB_FLD TBL：ACRCY_KP_FG</param>
        /// <param name="constStr">定数</param>
        /// <returns>[デバイス一覧名.コンポーネント名|グローバル変数名|システム変数名|ローカル変数名]などのstring</returns>
        private string GetElmName(ushort kind, ushort tagId, ushort id, ushort fieldType = 0, ushort accuracy = 0, string constStr = "")
        {
            string retString = string.Empty;
            string where = string.Empty;
            DataRow[] chkRow;
            DataRow[] elmRows;
            // Returns the element's display name and, as a side effect, adds its byte size to
            // m_elmSize and its text length to m_sqlTotalLength; an unresolved element returns an
            // empty string and adds nothing.
            switch (kind)
            {
                case 1:
                    // コンポーネントの場合
                    where = string.Format("{0}_{1}", "DEV_TAG", tagId);
                    if (m_chashTable.ContainsKey(where))
                    {
                        chkRow = m_chashTable[where].ToArray();
                    }
                    else
                    {
                        // 格納先を指定
                        where = "TG_ID = " + tagId.ToString();
                        chkRow = this.m_baseData.Tables["DEV_TAG"].Select(where);
                    }

                    where = string.Format("{0}_{1}_{2}", "CMPNT", tagId, id);
                    if (m_chashTable.ContainsKey(where))
                    {
                        elmRows = m_chashTable[where].ToArray();
                    }
                    else
                    {
                        // 格納先を指定
                        where = "TG_ID = " + tagId.ToString() + " and CMPNT_ID = " + id.ToString();
                        elmRows = this.m_baseData.Tables["CMPNT"].Select(where);
                    }

                    if ((chkRow.Length > 0) && (0 < elmRows.Length))
                    {
                        // A component is named by device and component, e.g. '(Line1.Temp)'; both
                        // the DEV_TAG row and the CMPNT row must be found.
                        retString = "(" + chkRow[0].Field<string>("TG_NM") + "." + elmRows[0].Field<string>("CMPNT_NM") + ")";
                        // The size uses the component's own DT_TYP_CD with the field's accuracy
                        // flag. Example: DT_TYP_CD 201, accuracy 1 and STR_SZ 0 add 15 to both
                        // totals.
                        this.m_elmSize += this.GetDataSize(elmRows[0].Field<ushort>("DT_TYP_CD"), accuracy);
                        // A positive STR_SZ replaces the type-based length, but only for
                        // SqlTotalLength; ElementSize always uses the type-based figure.
                        if (0 < elmRows[0].Field<ushort>("STR_SZ"))
                        {
                            this.m_sqlTotalLength += elmRows[0].Field<ushort>("STR_SZ");
                        }
                        else
                        {
                            this.m_sqlTotalLength += this.GetDataSQLSize(elmRows[0].Field<ushort>("DT_TYP_CD"), accuracy);
                        }
                    }

                    break;

                case 2:
                    // グローバル変数の場合
                    where = string.Format("{0}_{1}", "GLBL_VAR", id);
                    if (m_chashTable.ContainsKey(where))
                    {
                        elmRows = m_chashTable[where].ToArray();
                    }
                    else
                    {
                        // 格納先を指定
                        where = "GLBL_VAR_ID = " + id.ToString();
                        elmRows = this.m_baseData.Tables["GLBL_VAR"].Select(where);
                    }

                    if (elmRows.Length > 0)
                    {
                        // Variables are named by their own name column only, e.g. '(GV_COUNT)',
                        // with the same size accounting as components.
                        retString = "(" + elmRows[0].Field<string>("GLBL_VAR_NM") + ")";
                        this.m_elmSize += this.GetDataSize(elmRows[0].Field<ushort>("DT_TYP_CD"), accuracy);
                        if (0 < elmRows[0].Field<ushort>("STR_SZ"))
                        {
                            this.m_sqlTotalLength += elmRows[0].Field<ushort>("STR_SZ");
                        }
                        else
                        {
                            this.m_sqlTotalLength += this.GetDataSQLSize(elmRows[0].Field<ushort>("DT_TYP_CD"), accuracy);
                        }
                    }

                    break;

                case 3:
                    // システム変数の場合
                    where = string.Format("{0}_{1}", "SYS_VAR", id);
                    if (m_chashTable.ContainsKey(where))
                    {
                        elmRows = m_chashTable[where].ToArray();
                    }
                    else
                    {
                        // 格納先を指定
                        where = "SYS_VAR_ID = " + id.ToString();
                        elmRows = this.m_baseData.Tables["SYS_VAR"].Select(where);
                    }

                    if (elmRows.Length > 0)
                    {
                        retString = "(" + elmRows[0].Field<string>("SYS_VAR_NM") + ")";
                        this.m_elmSize += this.GetDataSize(elmRows[0].Field<ushort>("DT_TYP_CD"), accuracy);
                        if (0 < elmRows[0].Field<ushort>("STR_SZ"))
                        {
                            this.m_sqlTotalLength += elmRows[0].Field<ushort>("STR_SZ");
                        }
                        else
                        {
                            this.m_sqlTotalLength += this.GetDataSQLSize(elmRows[0].Field<ushort>("DT_TYP_CD"), accuracy);
                        }
                    }

                    break;

                case 4:
                    // ローカル変数の場合
                    where = string.Format("{0}_{1}", "LCL_VAR", id);
                    if (m_chashTable.ContainsKey(where))
                    {
                        elmRows = m_chashTable[where].ToArray();
                    }
                    else
                    {
                        // 格納先を指定
                        where = "LCL_VAR_ID = " + id.ToString();
                        elmRows = this.m_baseData.Tables["LCL_VAR"].Select(where);
                    }

                    if (elmRows.Length > 0)
                    {
                        retString = "(" + elmRows[0].Field<string>("LCL_VAR_NM") + ")";
                        this.m_elmSize += this.GetDataSize(elmRows[0].Field<ushort>("DT_TYP_CD"), accuracy);
                        if (0 < elmRows[0].Field<ushort>("STR_SZ"))
                        {
                            this.m_sqlTotalLength += elmRows[0].Field<ushort>("STR_SZ");
                        }
                        else
                        {
                            this.m_sqlTotalLength += this.GetDataSQLSize(elmRows[0].Field<ushort>("DT_TYP_CD"), accuracy);
                        }
                    }

                    break;

                case 203:
                case 204:
                case 207:
                    // サーバ取得日時の場合
                    if ((DbTypeOracle11 == this.m_dbType) ||
                        (DbTypeOracle12 == this.m_dbType) ||
                        (DbTypeOracle18 == this.m_dbType))
                    {
                        // Server-time kinds return a bracketed format placeholder instead of a
                        // name, shaped by database, the offset category 5 and the accuracy flag.
                        if (5 == fieldType)
                        {
                            // 日時(タイムゾーン付)
                            if (1 == accuracy)
                            {
                                // Oracle placeholders are compact digit strings; e.g. category 4
                                // with accuracy 1 gives '[YYYYMMDDhhmmssfff]', which lines up with
                                // the 'YYYYMMDDHH24MISSFF3' mask SettingEnclosure wraps around the
                                // value.
                                retString = "[YYYYMMDDhhmmssfffOFFSET]";
                            }
                            else
                            {
                                retString = "[YYYYMMDDhhmmssOFFSET]";
                            }
                        }
                        else if (1 == accuracy)
                        {
                            // ミリ秒入り
                            retString = "[YYYYMMDDhhmmssfff]";
                        }
                        else
                        {
                            // ミリ秒除く
                            retString = "[YYYYMMDDhhmmss]";
                        }
                    }
                    else if ((DbTypeSQLServer2008 == m_dbType) ||
                        (DbTypeSQLServer2012 == m_dbType) ||
                        (DbTypeSQLServer2014 == m_dbType) ||
                        (DbTypeSQLServer2016 == m_dbType) ||
                        (DbTypeSQLServer2017 == m_dbType))
                    {
                        if (5 == fieldType)
                        {
                            // 日時(タイムゾーン付)
                            if (1 == accuracy)
                            {
                                retString = "[YYYY-MM-DDThh:mm:ss.fffOFFSET]";
                            }
                            else
                            {
                                retString = "[YYYY-MM-DDThh:mm:ssOFFSET]";
                            }
                        }
                        else if (1 == accuracy)
                        {
                            // ミリ秒入り
                            retString = "[YYYY-MM-DD hh:mm:ss.fff]";
                        }
                        else
                        {
                            // ミリ秒除く
                            retString = "[YYYY-MM-DD hh:mm:ss]";
                        }
                    }
                    else if ((DbTypeAccess2010 == m_dbType) ||
                            (DbTypeAccess2012 == m_dbType) ||
                            (DbTypeAccess2016 == m_dbType))
                    {
                        // Access has one placeholder, without milliseconds or offset, whatever the
                        // field type and accuracy.
                        retString = "[YYYY-MM-DD hh:mm:ss]";
                    }
                    else if (DbTypeMySQL == m_dbType)
                    {
                        if (1 == accuracy)
                        {
                            retString = "[YYYY-MM-DD hh:mm:ss.fff]";
                        }
                        else
                        {
                            retString = "[YYYY-MM-DD hh:mm:ss]";
                        }
                    }
                    else if (DbTypePostgreSQL == m_dbType)
                    {
                        if (1 == accuracy)
                        {
                            retString = "[YYYY-MM-DD hh:mm:ss.fff]";
                        }
                        else
                        {
                            retString = "[YYYY-MM-DD hh:mm:ss]";
                        }
                    }

                    // Both totals grow by the placeholder length without its brackets:
                    // '[YYYY-MM-DD hh:mm:ss.fff]' adds 23 and '[YYYYMMDDhhmmss]' adds 14. An
                    // unlisted database leaves the string empty and adds nothing.
                    if (retString.Length >= 2)
                    {
                        this.m_elmSize += (retString.Length - 2);
                        this.m_sqlTotalLength += (retString.Length - 2);
                    }

                    break;

                case 206:
                    // 予約の場合
                    retString = string.Format("(DateStr[{0}])", constStr);
                    this.m_elmSize += 64;
                    this.m_sqlTotalLength += constStr.Count();
                    break;

                // Kind 205 has no case here; the WHERE, UPDATE and INSERT builders send it to
                // GetServerDateString before reaching this method. Any other unlisted kind returns
                // an empty string.
                default:
                    break;
            }

            return retString;
        }

        /// <summary>
        /// 項目名/数値用SQLアイテムコードを取得する
        /// </summary>
        /// <param name="kind">区分・転送種別</param>
        /// <param name="tagId">デバイス一覧ID</param>
        /// <param name="id">アイテムID</param>
        /// <param name="cnt">繰り返す回数(データ配列数)</param>
        /// <param name="accuracy">DB_FLD TBL：ACRCY_KP_FG</param>
        /// <returns>[デバイス一覧名.コンポーネント名|グローバル変数名|システム変数名|ローカル変数名]などのstring</returns>
        private string GetminsertElmName(ushort kind, ushort tagId, ushort id, ushort cnt, ushort accuracy)
        {
            string retString = string.Empty;
            string where = string.Empty;
            DataRow[] chkRow;
            DataRow[] elmRow;
            // Multi-row INSERT variant of GetElmName: kind 1 returns '(Tag.Comp[cnt])' and kind 2
            // the bare 'Tag.Comp'; every other kind, variables included, returns an empty string.
            switch (kind)
            {
                case 1:
                    // コンポーネントの場合
                    where = string.Format("{0}_{1}", "DEV_TAG", tagId);
                    if (m_chashTable.ContainsKey(where))
                    {
                        chkRow = m_chashTable[where].ToArray();
                    }
                    else
                    {
                        // 格納先を指定
                        where = "TG_ID = " + tagId.ToString();
                        chkRow = this.m_baseData.Tables["DEV_TAG"].Select(where);
                    }

                    where = string.Format("{0}_{1}_{2}", "CMPNT", tagId, id);
                    if (m_chashTable.ContainsKey(where))
                    {
                        elmRow = m_chashTable[where].ToArray();
                    }
                    else
                    {
                        // 格納先を指定
                        where = "TG_ID = " + tagId.ToString() + " and CMPNT_ID = " + id.ToString();
                        elmRow = this.m_baseData.Tables["CMPNT"].Select(where);
                    }

                    if ((chkRow.Length > 0) && (0 < elmRow.Length))
                    {
                        // Sizes are added only when cnt is above 1, and then multiplied by cnt.
                        // Example: DT_TYP_CD 106 (4 bytes) with cnt 3 adds 12 to ElementSize, and
                        // an STR_SZ of 20 adds 60 to SqlTotalLength.
                        if (1 < cnt)
                        {
                            this.m_elmSize += (this.GetDataSize(elmRow[0].Field<ushort>("DT_TYP_CD"), accuracy) * cnt);
                            if (0 < elmRow[0].Field<ushort>("STR_SZ"))
                            {
                                this.m_sqlTotalLength += (elmRow[0].Field<ushort>("STR_SZ") * cnt);
                            }
                            else
                            {
                                this.m_sqlTotalLength += (this.GetDataSQLSize(elmRow[0].Field<ushort>("DT_TYP_CD"), accuracy) * cnt);
                            }
                        }

                        retString = "(" + chkRow[0].Field<string>("TG_NM") + "." + elmRow[0].Field<string>("CMPNT_NM") + "[" + cnt + "])";
                    }

                    break;

                case 2:
                    // コンポーネント名のみの場合
                    where = string.Format("{0}_{1}", "DEV_TAG", tagId);
                    if (m_chashTable.ContainsKey(where))
                    {
                        chkRow = m_chashTable[where].ToArray();
                    }
                    else
                    {
                        // 格納先を指定
                        where = "TG_ID = " + tagId.ToString();
                        chkRow = this.m_baseData.Tables["DEV_TAG"].Select(where);
                    }

                    where = string.Format("{0}_{1}_{2}", "CMPNT", tagId, id);
                    if (m_chashTable.ContainsKey(where))
                    {
                        elmRow = m_chashTable[where].ToArray();
                    }
                    else
                    {
                        // 格納先を指定
                        where = "TG_ID = " + tagId.ToString() + " and CMPNT_ID = " + id.ToString();
                        elmRow = this.m_baseData.Tables["CMPNT"].Select(where);
                    }

                    if ((chkRow.Length > 0) && (0 < elmRow.Length))
                    {
                        retString = chkRow[0].Field<string>("TG_NM") + "." + elmRow[0].Field<string>("CMPNT_NM");
                    }

                    break;

                default:
                    break;
            }

            return retString;
        }

        /// <summary>
        /// 各項目のサイズを取得
        /// </summary>
        /// <param name="type">データタイプコード</param>
        /// <param name="accuracy">精度有無</param>
        /// <returns>サイズ</returns>
        private decimal GetDataSize(ushort type, ushort accuracy = 0)
        {
            decimal result = 0;
            // Maps DT_TYP_CD to a byte count: 101..107 give 1, 6, 11, 5, 10, 4 and 8; 201 and 202
            // give 12 and 13, or 15 and 25 with the accuracy flag at 1; 301 and 303 give 255; 401
            // gives 29. Every other code, 402 included, gives 0.
            switch (type)
            {
                case 101:
                    result = 1;
                    break;
                case 102:
                    result = 6;
                    break;
                case 103:
                    result = 11;
                    break;
                case 104:
                    result = 5;
                    break;
                case 105:
                    result = 10;
                    break;
                case 106:
                    result = 4;
                    break;
                case 107:
                    result = 8;
                    break;
                case 201:
                    result = 12;
                    if (1 == accuracy)
                    {
                        result = 15;
                    }

                    break;
                case 202:
                    result = 13;
                    if (1 == accuracy)
                    {
                        result = 25;
                    }

                    break;
                case 301:
                case 303:
                    result = 255;
                    break;
                case 401:
                    result = 29;
                    break;

                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// 各項目のSQL側サイズを取得
        /// </summary>
        /// <param name="type">データタイプコード</param>
        /// <param name="accuracy">精度有無</param>
        /// <returns>サイズ</returns>
        private decimal GetDataSQLSize(ushort type, ushort accuracy = 0)
        {
            decimal result = 0;
            // Returns the same figures as GetDataSize for every code; it feeds SqlTotalLength
            // whenever the element's STR_SZ is not positive.
            switch (type)
            {
                case 101:
                    result = 1;
                    break;
                case 102:
                    result = 6;
                    break;
                case 103:
                    result = 11;
                    break;
                case 104:
                    result = 5;
                    break;
                case 105:
                    result = 10;
                    break;
                case 106:
                    result = 4;
                    break;
                case 107:
                    result = 8;
                    break;
                case 201:
                    result = 12;
                    if (1 == accuracy)
                    {
                        result = 15;
                    }

                    break;
                case 202:
                    result = 13;
                    if (1 == accuracy)
                    {
                        result = 25;
                    }

                    break;
                case 301:
                case 303:
                    result = 255;
                    break;
                case 401:
                    result = 29;
                    break;

                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// 条件式で括る文字を設定
        /// </summary>
        /// <param name="type">DB_CMPNT TBL：DT_TYP_CD</param>
        /// <param name="accuracy">DB_FLD TBL：ACRCY_KP_FG</param>
        /// <param name="isWhere">Where条件の場合、true(MS Access以外)</param>
        private void SettingEnclosure(ushort type, ushort accuracy = 0, bool isWhere = false)
        {
            // Sets the four enclosure fields the builders read right after the call: m_cont1 and
            // m_cont2 around a literal or value gap, and m_dateZone1 and m_dateZone2 around those
            // for Oracle date conversion. The date wrappers are cleared first, so only date
            // categories on Oracle leave them set.
            this.m_dateZone1 = string.Empty;
            this.m_dateZone2 = string.Empty;
            // Numbers (categories 1 and 2) are written bare on Access, MySQL and PostgreSQL; on
            // the Oracle and SQL Server codes they fall through to the single-quoted default.
            if ((type == 1) || (type == 2))
            {
                // 整数型,浮動小数点型
                if ((DbTypeAccess2010 == m_dbType) ||
                   (DbTypeAccess2012 == m_dbType) ||
                   (DbTypeAccess2016 == m_dbType) ||
                   (DbTypeMySQL == m_dbType) ||
                   (DbTypePostgreSQL == m_dbType))
                {
                    this.m_cont1 = string.Empty;
                    this.m_cont2 = string.Empty;
                    return;
                }
            }

            // String category 3 gets the N'...' form on every database except Access, where it
            // falls through to plain single quotes.
            if ((type == DataType_NCHAR) &&
                (DbTypeAccess2010 != m_dbType) &&
                (DbTypeAccess2012 != m_dbType) &&
                (DbTypeAccess2016 != m_dbType))
            {
                //正規化文字列型
                this.m_cont1 = "N'";
                this.m_cont2 = "'";
                return;
            }

            if ((type == 4) || (type == 5))
            {
                // 日時型,日時型(タイムゾーン付)
                this.m_cont1 = "'";
                this.m_cont2 = "'";
                // Dates are single-quoted by default; Access WHERE conditions use '#...#' instead,
                // while Access SET and VALUES keep the quotes.
                if ((this.m_dbType == DbTypeAccess2010) ||
                    (this.m_dbType == DbTypeAccess2012) ||
                    (this.m_dbType == DbTypeAccess2016))
                {
                    // AccessのWhere条件の場合
                    if (isWhere)
                    {
                        this.m_cont1 = "#";
                        this.m_cont2 = "#";
                    }
                }
                else if ((DbTypeOracle11 == this.m_dbType) ||
                    (DbTypeOracle12 == this.m_dbType) ||
                    (DbTypeOracle18 == this.m_dbType))
                {
                    if (5 == type)
                    {
                        // Oracle dates are wrapped in a conversion call. Example: category 4 with
                        // accuracy 1 renders a value as
                        // TO_TIMESTAMP('<value>','YYYYMMDDHH24MISSFF3'), and category 5 uses
                        // TO_TIMESTAMP_TZ with a TZH:TZM mask.
                        this.m_dateZone1 = "TO_TIMESTAMP_TZ(";
                        if (1 == accuracy)
                        {
                            m_dateZone2 = ",'YYYYMMDDHH24MISSFF3TZH:TZM')";
                        }
                        else
                        {
                            m_dateZone2 = ",'YYYYMMDDHH24MISSTZH:TZM')";
                        }
                    }
                    else if (4 == type)
                    {
                        this.m_dateZone1 = "TO_TIMESTAMP(";
                        if (1 == accuracy)
                        {
                            m_dateZone2 = ",'YYYYMMDDHH24MISSFF3')";
                        }
                        else
                        {
                            m_dateZone2 = ",'YYYYMMDDHH24MISS')";
                        }
                    }
                }
            }
            else
            {
                // Category 7 gets no enclosure; every remaining category, 0 and 6 included, gets
                // plain single quotes.
                if (type == 7)
                {
                    this.m_cont1 = string.Empty;
                    this.m_cont2 = string.Empty;
                }
                else
                {
                    this.m_cont1 = "'";
                    this.m_cont2 = "'";
                }
            }
        }

        /// <summary>
        /// 抽出条件件数を取得するSELECTのリストにクエリを追加する
        /// </summary>
        /// <param name="strList">クエリリストの参照</param>
        private void CreateSelectCountStr(ref List<string> strList)
        {
            // The count subquery is built only when DB_COM has a TRGT_NM_FG column and the first
            // matching row has both TRGT_NM_FG and TRGT_NM_DT_ID nonzero; otherwise the list stays
            // empty and CreateTemplate builds a plain SELECT.
            strList.Clear();

            // 格納先を指定
            string condition = string.Format("JB_ID = {0} and RTN_TYP_CD = {1} and ACT_ID = {2}", this.m_jobId, this.m_routine, this.m_actionId);
            DataRow[] dbComRows = this.m_baseData.Tables["DB_COM"].Select(condition);

            if (dbComRows.Length == 0)
            {
                return;
            }

            if (false == this.m_baseData.Tables["DB_COM"].Columns.Contains("TRGT_NM_FG"))
            {
                return;
            }

            if (dbComRows[0].Field<ushort>("TRGT_NM_FG") == 0)
            {
                return;
            }

            if (dbComRows[0].Field<ushort>("TRGT_NM_DT_ID") == 0)
            {
                return;
            }

            string query = "(SELECT count(*) AS Count_extraction_condition FROM " + this.m_TFCont1 + this.m_tableName + this.m_TFCont2;
            if (this.m_whereList.Count > 0)
            {
                // The subquery reuses the WHERE fragments as they stand, which holds only because
                // this runs before ConcatWhere prefixes the main SELECT onto m_whereList[0].
                query = query + " " + this.m_whereList[0];
            }

            // 文字列を作る
            for (int i = 1; i < this.m_whereList.Count; i++)
            {
                // Fragments are split at the same value gaps as the main WHERE list, one pushed
                // entry per gap, with the last kept for the alias.
                strList.Add(query);
                query = this.m_whereList[i];
            }

            // サブクエリの別名を付ける
            if (!this.m_tableName.ToLower().Equals("a"))
            {
                // The subquery alias is 'a', or 'b' when the table name itself is 'a' in any
                // letter case; the trailing ', ' lets CreateTemplate append the table name as a
                // second FROM source.
                query = query + ") a, ";
            }
            else
            {
                query = query + ") b, ";
            }

            strList.Add(query);
        }

        /// <summary>
        /// DateTime型をstring型に変換
        /// </summary>
        /// <param name="fieldName">列名</param>
        /// <param name="fieldType">DB_CMPNT TBL：DT_TYP_CD</param>
        /// <param name="accuracy">DB_FLD TBL：ACRCY_KP_FG</param>
        /// <returns>String型のテキスト</returns>
        private string CreateSelectDateFieldName(string fieldName, ushort fieldType, ushort accuracy)
        {
            string retString = string.Empty;
            // Returns an expression that turns a date column into a compact digit string per
            // database; for MySQL with accuracy 1, '%Y%m%d%H%i%s%f' yields 14 digits plus 6
            // microsecond digits, and LEFT(..., 17) keeps only the 3 millisecond digits.
            if ((DbTypeOracle11 == this.m_dbType) ||
                (DbTypeOracle12 == this.m_dbType) ||
                (DbTypeOracle18 == this.m_dbType))
            {
                // Oracleの場合
                if (5 == fieldType)
                {
                    // 日時(タイムゾーン付)
                    if (1 == accuracy)
                    {
                        // Oracle category 5 keeps the offset through TZH:TZM, and FF3 adds
                        // milliseconds when the accuracy flag is 1.
                        retString = "TO_CHAR(" + m_TFCont1 + fieldName + m_TFCont2 + ", 'YYYYMMDDHH24MISSFF3TZH:TZM')";
                    }
                    else
                    {
                        retString = "TO_CHAR(" + m_TFCont1 + fieldName + m_TFCont2 + ", 'YYYYMMDDHH24MISSTZH:TZM')";
                    }
                }
                else if (1 == accuracy)
                {
                    // ミリ秒入り
                    retString = "TO_CHAR(" + m_TFCont1 + fieldName + m_TFCont2 + ", 'YYYYMMDDHH24MISSFF3')";
                }
                else
                {
                    // ミリ秒除く
                    retString = "TO_CHAR(" + m_TFCont1 + fieldName + m_TFCont2 + ", 'YYYYMMDDHH24MISS')";
                }
            }
            else if (DbTypeSQLServer2008 == m_dbType)
            {
                // SQL Server(2008)の場合
                if (5 == fieldType)
                {
                    // 日時(タイムゾーン付)
                    if (1 == accuracy)
                    {
                        // SQL Server 2008 casts to datetimeoffset or datetime2 with 3 or 0
                        // fractional digits because FORMAT is only available from SQL Server 2012
                        // on.
                        retString = "CAST(" + m_TFCont1 + fieldName + m_TFCont2 + " as datetimeoffset(3))";
                    }
                    else
                    {
                        retString = "CAST(" + m_TFCont1 + fieldName + m_TFCont2 + " as datetimeoffset(0))";
                    }
                }
                else if (1 == accuracy)
                {
                    // ミリ秒入り
                    retString = "CAST(" + m_TFCont1 + fieldName + m_TFCont2 + " as datetime2(3))";
                }
                else
                {
                    // ミリ秒除く
                    retString = "CAST(" + m_TFCont1 + fieldName + m_TFCont2 + " as datetime2(0))";
                }
            }
            else if ((DbTypeSQLServer2012 == this.m_dbType) ||
                (DbTypeSQLServer2014 == this.m_dbType) ||
                (DbTypeSQLServer2016 == this.m_dbType) ||
                (DbTypeSQLServer2017 == this.m_dbType))
            {
                // SQL Server(2012以降)の場合
                if (5 == fieldType)
                {
                    // 日時(タイムゾーン付)
                    if (1 == accuracy)
                    {
                        // From 2012 on, FORMAT takes .NET format patterns; 'zzz' appends the
                        // offset as +hh:mm and 'fff' the milliseconds.
                        retString = "FORMAT(" + m_TFCont1 + fieldName + m_TFCont2 + ", 'yyyyMMddHHmmssfffzzz')";
                    }
                    else
                    {
                        retString = "FORMAT(" + m_TFCont1 + fieldName + m_TFCont2 + ", 'yyyyMMddHHmmsszzz')";
                    }
                }
                else if (1 == accuracy)
                {
                    // ミリ秒入り
                    retString = "FORMAT(" + m_TFCont1 + fieldName + m_TFCont2 + ", 'yyyyMMddHHmmssfff')";
                }
                else
                {
                    // ミリ秒除く
                    retString = "FORMAT(" + m_TFCont1 + fieldName + m_TFCont2 + ", 'yyyyMMddHHmmss')";
                }
            }
            else if ((DbTypeAccess2010 == m_dbType) ||
                (DbTypeAccess2012 == m_dbType) ||
                (DbTypeAccess2016 == m_dbType))
            {
                // Access(2010以降)の場合
                retString = "FORMAT(" + m_TFCont1 + fieldName + m_TFCont2 + ", 'yyyymmddhhnnss')";
            }
            else if (DbTypeMySQL == m_dbType)
            {
                // MySQLの場合
                if (1 == accuracy)
                {
                    // ミリ秒入り
                    retString = "LEFT(DATE_FORMAT(" + m_TFCont1 + fieldName + m_TFCont2 + ", '%Y%m%d%H%i%s%f'), 17)";
                }
                else
                {
                    // ミリ秒除く
                    retString = "DATE_FORMAT(" + m_TFCont1 + fieldName + m_TFCont2 + ", '%Y%m%d%H%i%s')";
                }
            }
            else if (DbTypePostgreSQL == m_dbType)
            {
                // PostgreSQLの場合
                if (1 == accuracy)
                {
                    // ミリ秒入り
                    retString = "TO_CHAR(" + m_TFCont1 + fieldName + m_TFCont2 + ", 'YYYYMMDDHH24MISSMS')";
                }
                else
                {
                    // ミリ秒除く
                    retString = "TO_CHAR(" + m_TFCont1 + fieldName + m_TFCont2 + ", 'YYYYMMDDHH24MISS')";
                }
            }
            else
            {
                // Unlisted database codes, including 0, give an empty expression, so the select
                // list gets an empty entry for this column.
                retString = string.Empty;
            }

            return retString;
        }
        #endregion
    }
}
