/*
 * Wraps one DataRow of the ACS_TBL table as a typed record: each column property reads and writes
 * that row, while a separately held ServersColumnsData supplies the server facts used in
 * validation. Rows come in through the parameterless constructor, which builds a detached row from
 * the table definition, or through GetLists, which wraps every row of a fetched DataTable. ID
 * maintenance runs through GetReferenceIDInfo, InitializeReferenceData and ChangeID, all keyed on
 * the SRV_ID column, and ChangeID also remaps TBL_ID. CheckValidity and CheckRelevance both run
 * CheckServer, which appends to the inherited m_errorInfo and reports whether anything was added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Common;


namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// アクセス用テーブルテーブルのデータクラス
    /// </summary>
    internal class AccessTablesColumnsData : ColumnsData
    {
        /// <summary>
        /// テーブル種別
        /// </summary>
        public enum TableTypeEnum : ushort
        {
            /// <summary>
            /// The enum's ushort base matches the type of TableTypeCode, so a member converts to a
            /// stored code with a plain cast.
            /// </summary>
            TombstoneTable = ConstCode.TABLE_TYPE_CODE_TABLE,
            ProcedureTable = ConstCode.TABLE_TYPE_CODE_PROCEDURE,
        }

        /// <summary>
        /// サーバ情報
        /// </summary>
        private ServersColumnsData m_serversData;
        /// <summary>
        /// サーバ情報プロパティ
        /// </summary>
        public ServersColumnsData ServersData
        {
            get { return m_serversData; }
            set { m_serversData = value; }
        }
        /// <summary>
        /// テーブルIDプロパティ
        /// </summary>
        public ushort TableId
        {
            // Each property from TableId down to DeleteFlg maps one column of m_row: getters
            // convert through the inherited ToUInt16 or ToString, and setters store the value as
            // given.
            get { return ToUInt16(m_row["TBL_ID"]); }
            set { m_row["TBL_ID"] = value; }
        }
        /// <summary>
        /// テーブル名プロパティ
        /// </summary>
        public string TableName
        {
            get { return ToString(m_row["TBL_NM"]); }
            set { m_row["TBL_NM"] = value; }
        }
        /// <summary>
        /// コメントプロパティ
        /// </summary>
        public string Comment
        {
            get { return ToString(m_row["CMMNT"]); }
            set { m_row["CMMNT"] = value; }
        }
        /// <summary>
        /// サーバIDプロパティ
        /// </summary>
        public ushort ServerId
        {
            get { return ToUInt16(m_row["SRV_ID"]); }
            set { m_row["SRV_ID"] = value; }
        }
        /// <summary>
        /// DBテーブル名プロパティ
        /// </summary>
        public string DbTableName
        {
            get { return ToString(m_row["DB_TBL_NM"]); }
            set { m_row["DB_TBL_NM"] = value; }
        }
        /// <summary>
        /// テーブル区分プロパティ
        /// </summary>
        public ushort TableTypeCode
        {
            get { return ToUInt16(m_row["TBL_TYP_CD"]); }
            set { m_row["TBL_TYP_CD"] = value; }
        }
        /// <summary>
        /// 順序プロパティ
        /// </summary>
        public ushort Order
        {
            get { return ToUInt16(m_row["ODR"]); }
            set { m_row["ODR"] = value; }
        }
        /// <summary>
        /// 削除フラグプロパティ
        /// </summary>
        public ushort DeleteFlg
        {
            get { return ToUInt16(m_row["DLT_FG"]); }
            set { m_row["DLT_FG"] = value; }
        }
        /// <summary>
        /// ユニークな名前のプロパティ
        /// </summary>
        public override string UniqueName
        {
            // UniqueName and UniqueNameColumnsName both resolve to the TBL_NM column, so the two
            // must be kept in step.
            get { return TableName; }
        }
        /// <summary>
        /// ユニークな名前のカラム名
        /// </summary>
        public override string UniqueNameColumnsName
        {
            get { return "TBL_NM"; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AccessTablesColumnsData()
        {
            // The row comes from a fresh table that TableDefinition builds for ACS_TBL; NewRow
            // leaves it detached, so no table holds it until some caller adds it.
            DataTable tableStructure = new DataTable();
            TableDefinition.CreateDataTable(
                1,
                "ACS_TBL",
                out tableStructure
                );
            Row = tableStructure.NewRow();
            // A fresh ServersColumnsData gives CheckServer and the IsDbServer methods an object to
            // query; the DataRow constructor does not create one.
            m_serversData = new ServersColumnsData();
        }

        /// <summary>
        /// 指定した行レコードを格納したレコードを指定してのコンストラクタ
        /// </summary>
        /// <param name="row">レコード</param>
        /// <param name="dataLinkHelper">データリンクツール</param>
        public AccessTablesColumnsData(DataRow row, DataLinkHelper dataLinkHelper)
        {
            // ServersData stays unassigned here, so it must be set before CheckServer,
            // CheckValidity, CheckRelevance or the IsDbServer methods are called.
            Row = row;
            m_dataLinkHelper = dataLinkHelper;
        }

        /// <summary>
        /// 行レコードをカラムデータリストに格納しして返す
        /// </summary>
        /// <param name="dt">行レコードを格納したデータテーブル</param>
        /// <returns>行レコードを格納したカラムデータリスト</returns>
        public static List<AccessTablesColumnsData> GetLists(DataTable dt, DataLinkHelper dataLinkHelper = null)
        {
            List<AccessTablesColumnsData> columnsDatas = new List<AccessTablesColumnsData>();
            // One wrapper is made per row, in table order; an empty table yields an empty list,
            // and every wrapper shares the same dataLinkHelper.
            foreach (DataRow row in dt.Rows)
            {
                columnsDatas.Add(new AccessTablesColumnsData(row, dataLinkHelper));
            }
            return columnsDatas;
        }

        /// <summary>
        /// 参照IDのメンバを設定する
        /// </summary>
        /// <returns>IDメンバ情報</returns>
        public override List<ReferenceIDInfo> GetReferenceIDInfo()
        {
            var referenceIDs          = new List<ReferenceIDInfo>();
            // Only the server reference is reported, tagged with the SRV_ID column it comes from.
            referenceIDs.Add(new ServersReferenceIDInfo(
                                             ServerId, "SRV_ID"));            

            return referenceIDs;
        }

        /// <summary>
        /// 参照IDの情報でカラムデータを初期化する
        /// </summary>
        /// <param name="infos">参照ID情報</param>
        public override void InitializeReferenceData(List<ReferenceIDInfo> infos)
        {
            // A match is decided by Equals against the same ServerId and SRV_ID pair that
            // GetReferenceIDInfo builds; on a match the server reference is cleared to 0,
            // otherwise the record is left unchanged.
            if (infos.Exists(info => info.Equals(new ServersReferenceIDInfo(ServerId, "SRV_ID"))))
            {
                ServerId = 0;
            }
        }
        
        /// <summary>
        /// レコードを引数の内容で初期化する
        /// </summary>
        /// <param name="tableID">テーブルID</param>
        public void InitializeData(ushort tableID)
        {
            // Resets every column to a blank state under the given table ID; TableTypeCode starts
            // at 1 and ServerId at 0, so the record refers to no server until one is set.
            TableId = tableID;
            TableName = string.Empty;
            Comment = string.Empty;
            ServerId = 0;
            DbTableName = string.Empty;
            TableTypeCode = 1;
            Order = 0;            
            DeleteFlg = 0;
        }

        /// <summary>
        /// IDを変更する
        /// </summary>
        /// <param name="changeIDinfo">IDの変更情報</param>
        public override void ChangeID(List<ChangedIDInfo> changeIDinfo)
        {
            // Server and table IDs are remapped independently: each step runs only when
            // changeIDinfo holds that kind of change and GetNewID accepts the current value, after
            // which the new ID is read from the same info object.
            var serverChangedIDInfo = ServersChangedIDInfo.GetServersChangedIDInfo(changeIDinfo);
            if(serverChangedIDInfo != null)
            {
                if(serverChangedIDInfo.GetNewID(this.ServerId))
                {
                    this.ServerId = serverChangedIDInfo.NewServerID;
                }
            }
            var accessTablesChangedIDInfo = AccessTablesChangedIDInfo.GetAccessTablesChangedIDInfo(changeIDinfo);
            if(accessTablesChangedIDInfo != null)
            {
                if(accessTablesChangedIDInfo.GetNewID(this.TableId))
                {
                    this.TableId = accessTablesChangedIDInfo.NewTableID;
                }
            }
        }

        /// <summary>
        /// サーバーチェック
        /// </summary>
        /// <returns>リレーションチェック結果</returns>
        public bool CheckServer()
        {
            // Errors are counted before and after rather than cleared, so entries from earlier
            // checks stay in m_errorInfo and the return value only says whether this call added
            // any.
            int errorCountPre = m_errorInfo.Count();
            
            // The three checks are independent and each can add its own error against SRV_ID; for
            // example, a TableTypeCode of 2 on a server that passes neither the DB server test nor
            // the procedure test adds two errors and returns false.
            if(!ServersData.IsDbServer())
            {
                m_errorInfo.Add(
                        9537,
                        this,
                        "SRV_ID");
            }
            if (2 == this.TableTypeCode
                && !ServersData.IsDbServerUseProcedure())
            {
                m_errorInfo.Add(
                        9538,
                        this,
                        "SRV_ID");
            }
            if (3 == this.TableTypeCode
                && !ServersData.IsDbServerSQLServer())
            {
                m_errorInfo.Add(
                        9552,
                        this,
                        "SRV_ID");
            }

            return (m_errorInfo.Count() == errorCountPre);
        }

        /// <summary>
        /// 各レコードのデータチェック
        /// </summary>
        public override bool CheckValidity()
        {
            // CheckValidity and CheckRelevance run the same check, so calling both appends each
            // failure twice.
            return CheckServer();
        }

        /// <summary>
        /// ２つ以上の項目がないかのエラーを作成
        /// </summary>
        public ErrorInfo CreateErrorInfoForDuplicateDbFieldName()
        {
            // Builds a separate ErrorInfo pointed at TBL_ID instead of adding to m_errorInfo, so
            // the record's own error list is left untouched.
            ErrorInfo errInfo = new ErrorInfo();
            errInfo.Add(
                9026,
                this,
                "TBL_ID");
            return errInfo;
        }

        /// <summary>
        /// 関連チェック
        /// </summary>
        /// <returns>関連チェック結果</returns>
        public override bool CheckRelevance()
        {
            return CheckServer();
        }

        public bool IsProcedureTable()
        {
            // Code 2 is the same value CheckServer pairs with the procedure-capable server test.
            return TableTypeCode == 2;
        }
        /// <summary>
        /// Accessサーバーかどうか
        /// </summary>
        /// <returns>true:Accessサーバ</returns>
        public bool IsDbServerAccess()
        {
            return m_serversData.IsDbServerAccess();
        }
        /// <summary>
        /// MySQLかどうか
        /// </summary>
        /// <returns>true:MySQLかどうか</returns>
        public bool IsDbServerMySQL()
        {
            return ServersData.IsDbServerMySQL();
        }
        /// <summary>
        /// PostgreSQLかどうか
        /// </summary>
        /// <returns>true:PostgreSQLかどうか</returns>
        public bool IsDbServerPostgreSQL()
        {
            return ServersData.IsDbServerPostgreSQL();
        }
    }
}
