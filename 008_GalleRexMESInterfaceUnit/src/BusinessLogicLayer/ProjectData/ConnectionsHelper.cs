/*
 * Manages the bidirectional connection settings of the project data by passing storage to the
 * ConnectionsAccessor taken from the ProjectDataManager at construction. Initialization builds a
 * one-row default table and replaces all stored connection data with it, while the getters and
 * setters pass tables straight through to the accessor. Validation reads the rows for a connection
 * ID and drops those whose DeleteFlg is not 0. It then runs a per-row check and records each
 * failing row's error information in the shared m_errorInfo, which CheckReqiuiredEntry clears
 * first. Optimization wraps the rows as ColumnsData, lets the base class optimize them and writes
 * the whole list back.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// 双方向接続設定情報プロジェクトデータ操作クラス
    /// </summary>
    internal class ConnectionsHelper : CategoryHelper 
    {
        /// <summary> 双方向接続設定情報プロジェクトデータ処理 </summary>
        private ConnectionsAccessor m_connectionsAccessor;
        // 接続チェック用メソッドデリゲート
        protected delegate bool CheckConnectionMethod(ConnectionsColumnsData connection);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="projectDataManager">製品情報取得設定プロジェクトデータ操作クラス(スーパークラス)</param>
        public ConnectionsHelper(ProjectDataManager projectDataManager) : base(projectDataManager) 
        {
            // The accessor reference is cached once here, and every method below except
            // GetConnectionsValidData reads and writes through this field, so all of them work on
            // the same stored connection data of the manager passed in.
            m_connectionsAccessor = projectDataManager.ConnectionsAccessor;
        }

        //================================================================================
        // 初期化データを設定する
        //================================================================================
        /// <summary>
        /// 初期化データを設定する
        /// </summary>
        /// <remarks>パラメータなし</remarks>
        public override void InitializeData()
        {
            // The default table is wrapped in a new DataSet because the overload below replaces
            // stored data from a DataSet rather than from a single table.
            DataSet ds = new DataSet();
            ds.Tables.Add(CreateInitializedConnectionsData());

            // Dispatches to the DataSet overload, so overriding that overload also changes what
            // parameterless initialization stores.
            this.InitializeData(ds);
        }

        //================================================================================
        // プロジェクトデータを設定する
        //================================================================================
        /// <summary>
        /// プロジェクトデータを設定する
        /// </summary>
        /// <param name="ds">双方向接続設定情報データ</param>
        /// <remarks>ConnectionsCategory</remarks>
        public override void InitializeData(DataSet ds)
        {
            // Replaces all existing connection rows with the contents of ds rather than merging
            // them with what was stored before.
            m_connectionsAccessor.ReplaceAllData(ds, true);
        }

        /// <summary>
        /// 双方向接続設定情報データを取得する
        /// </summary>
        /// <param name="dt">双方向接続設定情報データ(OUTPUT)</param>
        /// <returns>正常に取得が出来たらtrue</returns>
        public bool GetConnectionData(out DataTable dt)
        {
            // Key 0 is the same default ID that GetConnectionsValidData and CheckReqiuiredEntry
            // use when no connection ID is given. The return value is always true, so callers
            // learn of an empty table only from dt itself.
            dt = m_connectionsAccessor.GetDataByKey(0);  // 双方向接続設定情報(ConnectionID)

            return true;
        }

        /// <summary>
        /// 双方向接続設定情報データを取得する
        /// </summary>
        /// <param name="connectionID">ConnectionID</param>
        /// <param name="dt">双方向接続設定情報データ(OUTPUT)</param>
        /// <returns>正常に取得が出来たらtrue</returns>
        public bool GetConnectionData(ushort connectionID, out DataTable dt)
        {
            dt = m_connectionsAccessor.GetDataByKey(connectionID);  // 双方向接続設定情報(ConnectionID)

            return true;
        }

        /// <summary>
        /// 双方向接続設定情報データを設定する
        /// </summary>
        /// <param name="dt">双方向接続設定情報データ</param>
        /// <returns>正常に取得が出来たらtrue</returns>
        public bool SetConnectionData(DataTable dt)
        {
            // Hands dt to the accessor and returns true in every case.
            m_connectionsAccessor.SetData(dt);

            return true;
        }

        /// <summary>
        /// 双方向接続設定情報データをリセットする
        /// </summary>
        /// <remarks>パスワードをリセットする</remarks>
        public void ResetData()
        {
            // Only the first row of the stored table is touched, and an empty table makes
            // dt.Rows[0] throw IndexOutOfRangeException.
            DataTable dt = m_connectionsAccessor.GetAllData();

            ConnectionsColumnsData connections = new ConnectionsColumnsData(dt.Rows[0]);
            connections.Password = string.Empty;

            // The whole table read above is passed back, so any other rows are stored again as
            // they were read.
            m_connectionsAccessor.SetData(dt);
        }

        /// <summary>
        /// 双方向接続設定情報データを最適化する
        /// </summary>
        /// <returns>最適化の結果</returns>
        public override bool OptimaizeData()
        {
            // Rows are read with key 0 and turned into typed wrappers, then upcast to ColumnsData
            // so the shared optimization in the base class can process them.
            List<ConnectionsColumnsData> connectionLists = ConnectionsColumnsData.GetLists(m_connectionsAccessor.GetDataByKey(0));
            List<ColumnsData> columnsLists = connectionLists.ToList<ColumnsData>();
            this.OptimizeOfColumnsData(columnsLists);
            // Writing back comes after optimization so that the stored data is replaced by the
            // optimized list.
            this.ReplaceAllDataFromColumnsData(m_connectionsAccessor, columnsLists);
            return true;
        }

        /// <summary>
        /// 双方向接続設定情報データをチェックする
        /// </summary>
        /// <returns>チェック結果</returns>
        /// <remarks><see cref="CheckReqiuiredEntry"/> をご覧下さい。</remarks>
        public override bool CheckData()
        {
            return true;
        }

        /// <summary>
        /// 双方向接続設定情報データの入力チェックを行う
        /// </summary>
        /// <param name="connectionID">双方向接続設定情報のID(省略時は全てチェック</param>
        /// <returns>双方向接続設定情報データの入力条件を満たしていたらtrue</returns>
        public bool CheckReqiuiredEntry(ushort connectionID = 0)
        {
            // エラー情報を初期化
            m_errorInfo.Initialize();
            // The lambda runs CheckValidity on each non-deleted row. Because m_errorInfo was
            // cleared just before, after the call it holds only the errors from this check.
            return CheckConnection(
                connectionData =>
                {
                    return connectionData.CheckValidity();
                },
            connectionID);
        }

        /// <summary>
        /// チェック機能
        /// </summary>
        /// <param name="method">チェック項目</param>
        /// <param name="connectionID">チェック対象</param>
        /// <returns>OK:true 異常:false</returns>
        protected bool CheckConnection(CheckConnectionMethod method, ushort connectionID = 0)
        {
            // チェック対象となる製品のリストを取得する
            List<ConnectionsColumnsData> connectionLists = GetConnectionsValidData(connectionID);
            // retStatus starts as true, so an empty list, for example when every row is marked
            // deleted, passes the check.
            bool retStatus = true;
            // 指定されたチェック項目でチェックする
            foreach (ConnectionsColumnsData connectionData in connectionLists)
            {
                // チェックを行う
                if (!method(connectionData))
                {
                    // The loop does not stop at the first failure, so every failing row adds its
                    // error information. With three rows where the second and third fail, the
                    // result is false and two entries are added.
                    retStatus = false;
                    // NGの場合は、NG情報を記録
                    m_errorInfo.Add(connectionData.GetErrorInfo());
                }
            }

            return retStatus;
        }

        /// <summary>
        /// 双方向接続設定情報データを取得する
        /// </summary>
        /// <remarks><para>DeleteFlg==0のみ</para></remarks>
        /// <returns>双方向接続設定情報データ</returns>
        protected List<ConnectionsColumnsData> GetConnectionsValidData(ushort connectionID = 0)
        {
            DataTable dt = this.ProjectDataManager.ConnectionsAccessor.GetDataByKey(connectionID);
            List<ConnectionsColumnsData> ret = ConnectionsColumnsData.GetLists(dt);
            // Only rows with DeleteFlg equal to 0 are kept, so rows flagged with any other value
            // are left out of every check built on CheckConnection.
            IEnumerable<ConnectionsColumnsData> validData = ret.Where(conect => conect.DeleteFlg == (ushort)0);
            return validData.ToList<ConnectionsColumnsData>();
        }

        //================================================================================
        // 双方向接続設定情報データテーブルの初期値
        //================================================================================
        /// <summary>
        /// 双方向接続設定情報データテーブルの初期値
        /// </summary>
        /// <returns>データテーブル構造</returns>
        private DataTable CreateInitializedConnectionsData()
        {
            // 定義品テーブル
            DataTable dt;
            // The empty table comes from the accessor so that its columns match the stored schema
            // the wrapper writes into.
            this.m_connectionsAccessor.GetTableStructure(out dt);

            // NewRow creates a row with the table's schema that is not yet part of the table, and
            // the wrapper fills its columns before the row is added.
            DataRow dr = dt.NewRow();
            ConnectionsColumnsData data = new ConnectionsColumnsData(dr);

            data.ConnectionId = 1;
            data.ConnectionName = "Connection1";
            data.ConnectionTypeCode = 1;
            data.IpAddress = "192.168.3.3";
            data.AuthenticationFlg = 1;
            data.UserName = string.Empty;
            data.Password = string.Empty;

            // Adding the row after it is filled gives a table holding exactly one default
            // connection, with ID 1 and an empty user name and password.
            dt.Rows.Add(dr);

            return dt;
        }
    }
}
