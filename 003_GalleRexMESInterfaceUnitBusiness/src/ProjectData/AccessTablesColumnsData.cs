/*
 * Wraps one row of the ACS_TBL access-table definition and holds the server row it points to in
 * ServersData. Besides the typed column properties, it takes part in the shared ColumnsData
 * reference handling. GetReferenceIDInfo reports the SRV_ID link, InitializeReferenceData may
 * clear it, and ChangeID remaps server and table IDs. Validation lives in CheckServer, which both
 * CheckValidity and CheckRelevance call; it adds entries to m_errorInfo when the linked server
 * does not suit the table type. The Is... helpers answer questions about the table type or the
 * linked server.
 */
using System.Collections.Generic;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// AccessTablesテーブルの各列情報を管理するクラス
    /// </summary>
    internal class AccessTablesColumnsData : ColumnsData
    {
        /// <summary>
        /// The parameterless constructor sets this, and the ServersData setter can replace it. The
        /// row-based constructor leaves it unset, so CheckServer and the server queries need it
        /// assigned before they run.
        /// </summary>
        private ServersColumnsData m_serversData;

        /// <summary>
        /// ServersData.
        /// </summary>
        public ServersColumnsData ServersData
        {
            get { return m_serversData; }
            set { m_serversData = value; }
        }

        /// <summary>
        /// テーブルID.
        /// </summary>
        public ushort TableId
        {
            get { return ColumnsData.ToUInt16(this.m_row["TBL_ID"]); }
            set { this.m_row["TBL_ID"] = value; }
        }

        /// <summary>
        /// テーブル名.
        /// </summary>
        public string TableName
        {
            get { return ColumnsData.ToString(this.m_row["TBL_NM"]); }
            set { this.m_row["TBL_NM"] = value; }
        }

        /// <summary>
        /// コメント.
        /// </summary>
        public string Comment
        {
            get { return ColumnsData.ToString(this.m_row["CMMNT"]); }
            set { this.m_row["CMMNT"] = value; }
        }

        /// <summary>
        /// サーバーID.
        /// </summary>
        public ushort ServerId
        {
            get { return ColumnsData.ToUInt16(this.m_row["SRV_ID"]); }
            set { this.m_row["SRV_ID"] = value; }
        }

        /// <summary>
        /// データベーステーブル名.
        /// </summary>
        public string DbTableName
        {
            get { return ColumnsData.ToString(this.m_row["DB_TBL_NM"]); }
            set { this.m_row["DB_TBL_NM"] = value; }
        }

        /// <summary>
        /// テーブル種別:1：テーブル、2：ストアドプロシジャ、3：ビュー.
        /// </summary>
        public ushort TableTypeCode
        {
            get { return ColumnsData.ToUInt16(this.m_row["TBL_TYP_CD"]); }
            set { this.m_row["TBL_TYP_CD"] = value; }
        }

        /// <summary>
        /// 表示順.
        /// </summary>
        public ushort Order
        {
            get { return ColumnsData.ToUInt16(this.m_row["ODR"]); }
            set { this.m_row["ODR"] = value; }
        }

        /// <summary>
        /// 削除フラグ：0被削除データ、1：オリジナルデータ.
        /// </summary>
        public ushort DeleteFlg
        {
            get { return ColumnsData.ToUInt16(this.m_row["DLT_FG"]); }
            set { this.m_row["DLT_FG"] = value; }
        }

        /// <summary>
        /// 被参照テーブルの一意な名称.
        /// </summary>
        public override string UniqueName
        {
            // The table name is the unique name, and UniqueNameColumnsName gives TBL_NM, the
            // column it is read from, so the two must stay in step.
            get { return this.TableName; }
        }

        /// <summary>
        /// 参照テーブルで被参照テーブルの一意な名称が格納されている列名.
        /// </summary>
        public override string UniqueNameColumnsName
        {
            get { return "TBL_NM"; }
        }

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        public AccessTablesColumnsData()
        {
            DataTable dt;
            // The row comes from a freshly built DESIGN_DATA ACS_TBL table. NewRow creates it
            // without adding it, so it stays detached until a caller adds it to a table.
            TableDefinition.CreateDataTable(GlobalConstant.DataMode.DESIGN_DATA, "ACS_TBL", out dt);

            this.Row = dt.NewRow();
            // Only this constructor creates a ServersColumnsData; the row-based constructor
            // receives no server data.
            this.m_serversData = new ServersColumnsData();
        }

        /// <summary>
        /// コンストラクタ.
        /// RowChangedイベントハンドラは登録しない
        /// </summary>
        /// <param name="row">当該テーブルに該当する行.</param>
        /// <param name="dataLinkHelper">依存テーブルとの関連付け処理を行うDataLinkHelper.</param>
        public AccessTablesColumnsData(DataRow row, DataLinkHelper dataLinkHelper)
        {
            this.Row = row;
            this.m_dataLinkHelper = dataLinkHelper;
        }

        /// <summary>
        /// DataTableから本クラスのリストを作成.
        /// </summary>
        /// <param name="dt">DataTable</param>
        /// <param name="dataLinkHelper">依存テーブルとの関連付け処理を行うDataLinkHelper.</param>
        /// <returns>List</returns>
        public static List<AccessTablesColumnsData> GetLists(DataTable dt, DataLinkHelper dataLinkHelper)
        {
            List<AccessTablesColumnsData> list = new List<AccessTablesColumnsData>();
            foreach (DataRow row in dt.Rows)
            {
                // Each row gets its own wrapper, all sharing the same DataLinkHelper; an empty
                // table yields an empty list.
                list.Add(new AccessTablesColumnsData(row, dataLinkHelper));
            }

            return list;
        }

        /// <summary>
        /// 当該テーブルから参照されるテーブルの情報を取得する.
        /// </summary>
        /// <returns>リスト</returns>
        public override List<ReferenceIDInfo> GetReferenceIDInfo()
        {
            // Holds a single entry: the SRV_ID link built from the current ServerId, even when
            // that is 0.
            List<ReferenceIDInfo> referenceIDInfo = new List<ReferenceIDInfo>();

            /// ACS_TBL --> SRV_idで参照(nullable)
            referenceIDInfo.Add(new ServersReferenceIDInfo(this.ServerId, "SRV_ID"));

            return referenceIDInfo;
        }

        /// <summary>
        /// 参照テーブルのIDを元に本クラスで保持する相違が無いか比較する.<br/>
        ///</summary>
        /// <param name="infos">参照テーブル.リンク無しの場合はnull</param>
        public override void InitializeReferenceData(List<ReferenceIDInfo> infos)
        {
            // A null list changes nothing. Otherwise ServerId becomes 0 when the list holds an
            // entry that, by that type's Equals, matches a ServersReferenceIDInfo built from the
            // current ServerId and SRV_ID. For example, ServerId 4 with a matching entry for 4
            // becomes 0.
            if (infos != null && infos.Exists(info => info.Equals(new ServersReferenceIDInfo(this.ServerId, "SRV_ID"))))
            {
                /// 相違していたらnullを代入
                ServerId = 0;
            }

            return;
        }

        /// <summary>
        /// メンバを初期化する.
        /// </summary>
        /// <param name="tableID">テーブルID</param>
        public void InitializeData(ushort tableID)
        {
            // TABLE matches code 1, which TableTypeCode's summary gives for a table, so a freshly
            // initialised definition starts as a plain table.
            const ushort TABLE = 1;

            this.TableId = tableID;
            this.TableName = string.Empty;
            this.Comment = string.Empty;
            this.ServerId = 0;  //nullableだが0に初期化する.
            this.DbTableName = string.Empty;
            this.TableTypeCode = TABLE;
            this.Order = 0;     //nullableだが0に初期化する.
            this.DeleteFlg = 0;      //nullableだが0に初期化する.
        }

        /// <summary>
        /// IDが変更された場合、IDをリンクさせる列のデータを更新する.
        /// </summary>
        /// <param name="changeIDinfo">変更前、変更後のIDを保持するクラス</param>
        public override void ChangeID(List<ChangedIDInfo> changeIDinfo)
        {
            /// 変更するIDがServersColumnsDataにマッチするなら、ServerIdを更新する
            ServersChangedIDInfo serversChangedIDInfo = ServersChangedIDInfo.GetServersChangedIDInfo(changeIDinfo);
            // The server ID is remapped first. Only when GetNewID accepts the current ServerId
            // does NewServerID replace it.
            if (serversChangedIDInfo != null && serversChangedIDInfo.GetNewID(this.ServerId))
            {
                this.ServerId = serversChangedIDInfo.NewServerID;
            }

            /// 変更するIDがAccessTablesColumnsDataにマッチするなら、TableIdを更新する
            AccessTablesChangedIDInfo accessTablesChangedIDInfo = AccessTablesChangedIDInfo.GetAccessTablesChangedIDInfo(changeIDinfo);
            // Independently of the server step, TableId is remapped the same way, so a single call
            // can change both IDs.
            if (accessTablesChangedIDInfo != null && accessTablesChangedIDInfo.GetNewID(this.TableId))
            {
                this.TableId = accessTablesChangedIDInfo.NewTableID;
            }
        }
        
        /// <summary>
        /// テーブル情報タブのサーバ名の制約チェックを行う
        /// </summary>
        /// <returns>
        /// true:OK
        /// false:NG</returns>
        public bool CheckServer()
        {
            ///「テーブル情報」タブのサーバ名の制約チェック
            int tmpErrorCount = m_errorInfo.Count();

            // Errors are counted against the number already in m_errorInfo, so earlier entries do
            // not make this check fail. All three rules are tested, and each failure adds its own
            // entry on SRV_ID.
            if (ServersData.IsDbServer() == false)
            {
                m_errorInfo.Add(9537, this, "SRV_ID");
            }
            // The second and third rules depend on the table type: a procedure table needs
            // IsDbServerUseProcedure and a view needs IsDbServerSQLServer, so a plain table faces
            // only the first rule.
            if ((GlobalConstant.TableType.PROCEDURE == this.TableTypeCode)
                && (ServersData.IsDbServerUseProcedure() == false))
            {
                m_errorInfo.Add(9538, this, "SRV_ID");
            }
            if ((GlobalConstant.TableType.VIEW == this.TableTypeCode)
                && (ServersData.IsDbServerSQLServer() == false))
            {
                m_errorInfo.Add(9552, this, "SRV_ID");
            }
            
            // True only when no rule added an entry. For example, a procedure table whose server
            // fails both IsDbServer and IsDbServerUseProcedure adds two entries and returns false.
            return tmpErrorCount == m_errorInfo.Count();
        }

        /// <summary>
        /// 依存関係のないチェック(他データとの関連はチェックしない).
        /// </summary>
        /// <returns>
        /// true=>エラーなし
        /// false=>エラーあり
        /// </returns>
        public override bool CheckValidity()
        {
            // Same check as CheckRelevance; both run only the server rules.
            return this.CheckServer();
        }

        /// <summary>
        /// 同じDB名+テーブルIDの組み合わせが存在した場合のエラーを追加する.
        /// </summary>
        /// <returns>ErrorInfo</returns>
        public Common.ErrorInfo CreateErrorInfoForDuplicateDbFieldName()
        {
            // Builds a new ErrorInfo holding one entry on TBL_ID and leaves m_errorInfo untouched,
            // so the caller decides where the error goes.
            Common.ErrorInfo errorInfo = new Common.ErrorInfo();
            errorInfo.Add(9026, this, "TBL_ID");

            return errorInfo;
        }

        /// <summary>
        /// 依存関係を含めたチェック.
        /// </summary>
        /// <returns>
        /// true=>エラーなし
        /// false=>エラーあり
        /// </returns>
        public override bool CheckRelevance()
        {
            return this.CheckServer();
        }

        /// <summary>
        /// 接続サーバをチェックし、プロシージャテーブルかどうかを返す.
        /// </summary>
        /// <returns>true=>プロシージャテーブル, false=>プロシージャテーブルではない</returns>
        public bool IsProcedureTable()
        {
            // Decided by TableTypeCode alone; no server data is read.
            return (GlobalConstant.TableType.PROCEDURE == this.TableTypeCode);
        }

        /// <summary>
        /// 接続サーバはアクセスかどうかを返す.
        /// </summary>
        /// <returns>true=>アクセス, false=>アクセスではない</returns>
        public bool IsDbServerAccess()
        {
            // Reads the field directly, while the MySQL and PostgreSQL queries go through the
            // ServersData property; both refer to the same object.
            return this.m_serversData.IsDbServerAccess();
        }

        /// <summary>
        /// MySQLかどうかを判定する
        /// </summary>
        /// <returns>true=>MySQL, false=>MySQLではない</returns>
        public bool IsDbServerMySQL()
        {
            return this.ServersData.IsDbServerMySQL();
        }

        /// <summary>
        /// PostgreSQLかどうかを判定する
        /// </summary>
        /// <returns>true=>PostgreSQL, false=>PostgreSQLではない</returns>
        public bool IsDbServerPostgreSQL()
        {
            return this.ServersData.IsDbServerPostgreSQL();
        }

    }
}
