/*
 * Exposes the target-server CSV table one row at a time as string properties for import. InitInfo
 * fetches the table from CSVDataTableManager and stores its row count in m_numOfRow. SetProperty,
 * which must come after it, copies the row at m_nowRowIndex into the properties. Columns are read
 * by name, so a missing column throws ArgumentException, while DBNull cells become empty strings
 * through ToString. Two columns are read only when the format version is 2.0.
 */
using System.Data;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// 対象サーバ.csv 情報管理クラス
    /// </summary>
    internal class InfoPjdServers : InfoBase
    {
        #region メンバ変数 

        /// <summary>
        /// 対象サーバデータテーブル
        /// </summary>
        private DataTable m_dtTargetServer;

        #endregion

        #region プロパティ 

        /// <summary>
        /// 対象サーバ番号
        /// </summary>
        internal string TargetServerNo { get; private set; }

        /// <summary>
        /// 対象サーバ名称
        /// </summary>
        internal string TargetServerName { get; private set; }

        /// <summary>
        /// コメント
        /// </summary>
        internal string Comment { get; private set; }

        /// <summary>
        /// サーバ種別
        /// </summary>
        internal string ServerType { get; private set; }

        /// <summary>
        /// アクセス種別
        /// </summary>
        internal string AccessType { get; private set; }

        /// <summary>
        /// IPアドレス
        /// </summary>
        internal string IpAddress { get; private set; }

        /// <summary>
        /// ポート番号
        /// </summary>
        internal string PortNum { get; private set; }

        /// <summary>
        /// 通信タイムアウト
        /// </summary>
        internal string CommunicationTimeout { get; private set; }

        /// <summary>
        /// DB接続タイムアウト
        /// </summary>
        internal string DbAccessTimeout { get; private set; }

        /// <summary>
        /// データソース名
        /// </summary>
        internal string DataSourceName { get; private set; }

        /// <summary>
        /// ユーザー名
        /// </summary>
        internal string UserName { get; private set; }

        /// <summary>
        /// パスワード
        /// </summary>
        internal string Password { get; private set; }

        /// <summary>
        /// データベース製品タイプ
        /// </summary>
        internal string DatabaseType { get; private set; }

        /// <summary>
        /// アクセス異常通知フラグ
        /// </summary>
        internal string NotifyAccessError { get; private set; }
        
        /// <summary>
        /// 通知先
        /// </summary>
        internal CData NoticeDst { get; private set; }
        #endregion

        #region メソッド 

        /// <summary>
        /// 情報クラスを使用する前に初期化
        /// </summary>
        internal override void InitInfo()
        {
            base.InitInfo();

            CSVDataTableManager.Instance.GetCSVDataList(
                CSVExDefine.FID.TARGET_SERVER, out this.m_dtTargetServer);

            // An empty table gives 0 here; SetProperty indexes Rows[m_nowRowIndex], so the index
            // must stay below this count.
            m_numOfRow = this.m_dtTargetServer.Rows.Count;
        }

        /// <summary>
        /// 対象サーバ情報設定
        /// </summary>
        internal override void SetProperty()
        {
            // Every column named from here down to NOTICE DST must exist in the table for any
            // format version.
            this.TargetServerNo = this.m_dtTargetServer.Rows[this.m_nowRowIndex]["TARGET SERVER NO"].ToString();
            this.TargetServerName = this.m_dtTargetServer.Rows[this.m_nowRowIndex]["TARGET SERVER NAME"].ToString();
            this.Comment = this.m_dtTargetServer.Rows[this.m_nowRowIndex]["COMMENT"].ToString();
            this.ServerType = this.m_dtTargetServer.Rows[this.m_nowRowIndex]["SERVER TYPE"].ToString();
            // The cell text is not stored as read; the property takes the IpAddress of a
            // CIPAddress built from it.
            this.IpAddress = new CIPAddress(this.m_dtTargetServer.Rows[this.m_nowRowIndex]["IP ADDRESS"].ToString()).IpAddress;
            this.PortNum = this.m_dtTargetServer.Rows[this.m_nowRowIndex]["PORT NUM"].ToString();
            this.CommunicationTimeout = this.m_dtTargetServer.Rows[this.m_nowRowIndex]["COMMUNICATION TIMEOUT"].ToString();
            this.DataSourceName = this.m_dtTargetServer.Rows[this.m_nowRowIndex]["DATA SOURCE NAME"].ToString();
            this.UserName = this.m_dtTargetServer.Rows[this.m_nowRowIndex]["USER NAME"].ToString();
            this.Password = this.m_dtTargetServer.Rows[this.m_nowRowIndex]["PASSWORD"].ToString();
            this.DatabaseType = this.m_dtTargetServer.Rows[this.m_nowRowIndex]["DATABASE TYPE"].ToString();
            this.NotifyAccessError = this.m_dtTargetServer.Rows[this.m_nowRowIndex]["NOTIFY ACCESS ERROR"].ToString();
            // NoticeDst is a CData built from the cell text rather than a plain string.
            this.NoticeDst = new CData(this.m_dtTargetServer.Rows[this.m_nowRowIndex]["NOTICE DST"].ToString());

            // 初期値を設定
            this.AccessType = string.Empty;
            // Both defaults are reassigned on every call, so values from a previous row never
            // remain when the version check below is false.
            this.DbAccessTimeout = "0";

            // フォーマットバージョン2.0の場合のみ読み込む
            if (CSVFormatVersionManager.Instance.IsFormatVersion2_0())
            {
                // These two columns are read only here, so tables of other format versions need
                // not contain them; reading a missing name would throw.
                this.AccessType = this.m_dtTargetServer.Rows[this.m_nowRowIndex]["ACCESS TYPE"].ToString();
                this.DbAccessTimeout = this.m_dtTargetServer.Rows[this.m_nowRowIndex]["DB ACCESS TIMEOUT"].ToString();
            }
        }

        #endregion
    }
}
