/*
 * Presents one row of the user table as typed properties over the columns USR_ID, USR_NM, PSW, ODR
 * and DLT_FG. The properties read and write the base class's m_row, and the getters go through
 * ColumnsData.ToUInt16 or ToString. An instance either wraps an existing DataRow, or gets a new
 * row built from the user table definition. GetLists wraps every row of a table. UniqueName points
 * at the user name, and ChangeID rewrites UserId after an ID renumbering.
 */
using System.Data;
using System.Collections.Generic;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// ユーザー情報テーブル開列名称と取得関数
    /// </summary>
    internal class UsersColumnsData : ColumnsData
    {
        /// <summary>
        /// ユーザーID
        /// </summary>
        public ushort UserId
        {
            get { return ColumnsData.ToUInt16(m_row["USR_ID"]); }
            set { m_row["USR_ID"] = value; }
        }

        /// <summary>
        /// ユーザー名
        /// </summary>
        public string UserName
        {
            get { return ColumnsData.ToString(m_row["USR_NM"]); }
            set { m_row["USR_NM"] = value; }
        }

        /// <summary>
        /// パスワード
        /// </summary>
        public string Password
        {
            get { return ColumnsData.ToString(m_row["PSW"]); }
            set { m_row["PSW"] = value; }
        }

        /// <summary>
        /// 表示順
        /// </summary>
        public ushort Order
        {
            get { return ColumnsData.ToUInt16(m_row["ODR"]); }
            set { m_row["ODR"] = value; }
        }

        /// <summary>
        /// ロジカル削除フラグ
        /// </summary>
        public ushort DeleteFlg
        {
            get { return ColumnsData.ToUInt16(m_row["DLT_FG"]); }
            set { m_row["DLT_FG"] = value; }
        }

        /// <summary>
        /// UniqueName returns UserName, and UniqueNameColumnsName names USR_NM, the column behind
        /// that property. Both must change together if the identifying column changes.
        /// </summary>
        public override string UniqueName
        {
            get
            {
                return UserName;
            }
        }
        public override string UniqueNameColumnsName
        {
            get 
            {
                return "USR_NM";
            }
        }

        /// <summary>
        /// コンストラクタ
        /// 新規行追加の場合は、このコンストラクタを使用
        /// この結果得られるインスタンスのRow属性にDataRowを登録してから使用する。
        /// </summary>
        public UsersColumnsData()
        {
            DataTable table;
            // A fresh table with the user-table schema is built on each construction, only to
            // obtain a row of the right shape.
            TableDefinition.CreateDataTable((ushort)TableConstant.Users_ID, "USR", out table);
            // NewRow gives a row with that schema but does not add it to the table. Since the
            // table is local, the row stays detached until some caller inserts it elsewhere.
            Row = table.NewRow();
        }

        /// <summary>
        /// コンストラクタ
        /// DataRowから情報を設定したい場合は、このコンストラクタを使用
        /// この結果得られるインスタンスにDataRowが登録される。
        /// </summary>
        /// <param name="row">操作対象の行</param>
        public UsersColumnsData(DataRow row)
        {
            Row = row;
        }

        /// <summary>
        /// テーブル情報内容
        /// </summary>
        /// <param name="dt">DataTerble</param>
        /// <returns>テーブル情報内容</returns>
        public static List<UsersColumnsData> GetLists(DataTable dt)
        {
            List<UsersColumnsData> lists = new List<UsersColumnsData>();
            // An empty table yields an empty list. Each element wraps the corresponding row of dt
            // in table order.
            foreach (DataRow row in dt.Rows)
            {
                lists.Add(new UsersColumnsData(row));
            }
            return lists;
        }

        /// <summary>
        /// ID採番の見直しの結果反映に合わせてメンバ変数を更新
        /// </summary>
        /// <param name="changeIDinfo">変更されたプロパティ</param>
        public override void ChangeID(List<ChangedIDInfo> changeIDinfo)
        {
            // 変更された情報から、現在のデータの関係先IDが変更されているかどうかをチェックし、変更されていたら更新
            UsersChangedIDInfo info = UsersChangedIDInfo.GetUserChangedIDInfo(changeIDinfo);

            // UserId is replaced only when the changes contain user ID information and GetNewID
            // returns true for the current UserId. Otherwise the row is left untouched, including
            // when no such information exists.
            if ((info != null) && (info.GetNewID(UserId)))
            {
                UserId = info.NewUserID;
            }

        }
    }
}
