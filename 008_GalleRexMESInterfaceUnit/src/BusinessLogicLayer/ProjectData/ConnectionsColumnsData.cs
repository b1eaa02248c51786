/*
 * Wraps one row of the CNCT table and exposes its columns as typed properties. Reads convert each
 * cell through the base ToUInt16 and ToString helpers, and writes put the value back into the same
 * row. An instance comes from a fresh row built from the table definition or from an existing row,
 * and GetLists wraps every row of a loaded table. OptimaizeData resets fields that the connection
 * type and authentication flag make irrelevant. The Check methods append to the shared m_errorInfo
 * and report success by comparing its count before and after.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// 通信ハードテーブルのカラムアクセサクラス
    /// </summary>
    internal class ConnectionsColumnsData : ColumnsData
    {
        #region アクセス関数(property)

        /// <summary>
        /// 通信ハードID
        /// </summary>
        public ushort ConnectionId
        {
            // Every getter converts the stored cell on each read and every setter writes straight
            // into the backing row, so there is no separate cached value to keep in step with the
            // row.
            get { return ToUInt16(m_row["CNCT_ID"]); }
            set { m_row["CNCT_ID"] = value; }
        }

        /// <summary>
        /// 通信ハード名
        /// </summary>
        public string ConnectionName
        {
            get { return ToString(m_row["CNCT_NM"]); }
            set { m_row["CNCT_NM"] = value; }
        }

        /// <summary>
        /// 通信ハード種別コード
        /// </summary>
        public ushort ConnectionTypeCode
        {
            get { return ToUInt16(m_row["CNCT_TYP_CD"]); }
            set { m_row["CNCT_TYP_CD"] = value; }
        }

        /// <summary>
        /// IPアドレス
        /// </summary>
        public string IpAddress
        {
            get { return ToString(m_row["IP_ADDR"]); }
            set { m_row["IP_ADDR"] = value; }
        }

        /// <summary>
        /// 認証フラグ
        /// </summary>
        public ushort AuthenticationFlg
        {
            get { return ToUInt16(m_row["AUTH_FG"]); }
            set { m_row["AUTH_FG"] = value; }
        }

        /// <summary>
        /// ユーザー名
        /// </summary>
        public string UserName
        {
            get { return ToString(m_row["USR_NM"]); }
            set { m_row["USR_NM"] = value; }
        }

        /// <summary>
        /// パスワード
        /// </summary>
        public string Password
        {
            get { return ToString(m_row["PSW"]); }
            set { m_row["PSW"] = value; }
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
            // The connection name doubles as the unique name, and UniqueNameColumnsName reports
            // CNCT_NM as the column behind it.
            get { return ConnectionName; }
        }

        /// <summary>
        /// ユニーク名カラム名
        /// </summary>
        public override string UniqueNameColumnsName
        {
            get { return "CNCT_NM"; }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConnectionsColumnsData()
        {
            DataTable dt = new DataTable();
            // CreateDataTable assigns its out parameter, so the table it builds replaces the empty
            // one above. NewRow then gives a row with the CNCT schema, and that row is not added
            // to the table's Rows.
            TableDefinition.CreateDataTable(1, "CNCT", out dt);
            Row = dt.NewRow();
        }

        /// <summary>
        /// データテーブルを与えるコンストラクタ
        /// </summary>
        /// <param name="row">データテーブル</param>
        public ConnectionsColumnsData(DataRow row)
        {
            // The given row becomes the backing row that every accessor reads and writes.
            Row = row;
        }

        /// <summary>
        /// リスト取得
        /// </summary>
        /// <param name="dt">データを保持しているテーブル</param>
        /// <returns>データテーブル</returns>
        public static List<ConnectionsColumnsData> GetLists(DataTable dt)
        {
            List<ConnectionsColumnsData> connections = new List<ConnectionsColumnsData>();

            // One wrapper is made per row, in table order, and an empty table yields an empty
            // list.
            foreach (DataRow row in dt.Rows)
            {
                connections.Add(new ConnectionsColumnsData(row));
            }

            return connections;
        }

        /// <summary>
        /// データの最適化
        /// </summary>
        public override void OptimaizeData()
        {
            // RS232C使用時にはIPアドレスを変更
            if (1 != ConnectionTypeCode)
            {
                // Any type code other than 1 gets a fixed IP address, overwriting whatever was
                // entered.
                IpAddress = "192.168.3.3";
            }

            // With the flag at 0 the credentials are cleared. For example, type 2 with flag 0 ends
            // with the fixed address and an empty user name and password.
            if (0 == AuthenticationFlg)
            {
                UserName = String.Empty;
                Password = String.Empty;
            }
        }

        /// <summary>
        /// IPアドレスチェック
        /// </summary>
        /// <returns>true:チェックOK、false:チェックNG</returns>
        public bool CheckIpAddress()
        {
            // The count is taken first so the result reflects only errors added by this call, even
            // when m_errorInfo already holds entries from other checks.
            int count = m_errorInfo.Count();
            // IPアドレスの入力有無
            if ( (1 == ConnectionTypeCode) && DataType.IsIpAddressEmpty(IpAddress))
            {
                // Only type code 1 requires an address. For that type, an empty one records error
                // 9474 against IP_ADDR, and other types are never checked.
                m_errorInfo.Add(9474, this, "IP_ADDR");
            }
            return (count == m_errorInfo.Count());
        }

        /// <summary>
        /// ユーザ名チェック
        /// </summary>
        /// <returns>true:チェックOK、false:チェックNG</returns>
        public bool CheckUserName()
        {
            int count = m_errorInfo.Count();
            // ユーザ名入力チェック
            if ((1 == AuthenticationFlg) && String.IsNullOrEmpty(UserName))
            {
                // A user name is required only when AuthenticationFlg is exactly 1; any other flag
                // value skips the test.
                m_errorInfo.Add(9474, this, "USR_NM");
            }
            return (count == m_errorInfo.Count());
        }
        /// <summary>
        /// パスワードチェック
        /// </summary>
        /// <returns>true:チェックOK、false:チェックNG</returns>
        public bool CheckPassword()
        {
           int count = m_errorInfo.Count();
            // パスワード入力チェック
            if ((1 == AuthenticationFlg) && String.IsNullOrEmpty(Password))
            {
                // The password follows the same rule as the user name: it is required only when
                // the flag is 1.
                m_errorInfo.Add(9474, this, "PSW");
            }
            return (count == m_errorInfo.Count());
        }

        /// <summary>
        /// 項目単体チェック・相関チェック
        /// </summary>
        /// <returns>true:不正値なし、false:不正値あり</returns>
        public override bool CheckValidity()
        {
            // The IP-address check is the only one run here; CheckUserName and CheckPassword are
            // not part of this result.
            return CheckIpAddress();
        }
        #endregion
    }
}
