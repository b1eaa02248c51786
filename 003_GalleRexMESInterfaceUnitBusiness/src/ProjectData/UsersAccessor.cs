/*
 * Reads the user table through ProjectDataAccessor, either by user ID or for the largest USR_ID.
 * It also tells the base class which rows count as logically deleted, those whose DLT_FG is 1, and
 * sorts by ODR. GetDataByKey builds its filter with CreateFilterString and hands it to SelectData.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    ///　ユーザー情報stテーブルにアクセスするクラスを実装します。
    /// </summary>
    class UsersAccessor : ProjectDataAccessor
    {
        /// <summary>
        ///　コンストラクタ
        /// </summary>
        /// <param name="projectDatabase">プロジェクトDBアクセスオブジェクト</param>
        /// <param name="tableName">アクセス対象となるテーブル名</param>
        public UsersAccessor(ProjectDatabase projectDatabase, string tableName)
            : base(projectDatabase, tableName)
        {
        }

        /// <summary>
        /// プライマリーキーからデータを取得します。
        /// </summary>
        public DataTable GetDataByKey(
            ushort userID = 0)
        {
            // 実行SQL文字列の作成
            string filterString = CreateFilterString(userID);

            // A userID of 0, the default, yields a null filter, so no USR_ID condition is sent; 5
            // yields "USR_ID=5".
            return SelectData(filterString);
        }


        /// <summary>
        /// ユーザー情報stの最大IDを取得する
        /// </summary>
        public void GetMaxUserID(out ushort userID)
        {
            userID = 0;
            object maxValue;
            string filterString = string.Empty;
            SelectMax(filterString, "USR_ID", out maxValue);
            // The cast to ushort? accepts null or a boxed ushort; a null maxValue becomes 0
            // through ??, while a value boxed as another numeric type throws InvalidCastException.
            userID = (ushort?)maxValue ?? 0;
        }

        #region ProjectDataAccessor仮装関数の継承
        /// <summary>
        /// 削除フラグがONのデータを論理削除データとする
        /// </summary>
        protected override bool IsLogicalDeleteData(DataRow row)
        {
            // Contains is checked first because Field throws when the column is missing; only the
            // value 1 counts as deleted, so 0 or 2 do not, and a DBNull DLT_FG would make
            // Field<ushort> throw.
            return row.Table.Columns.Contains("DLT_FG")
                && (row.Field<ushort>("DLT_FG") == 1);
        }

        /// <summary>
        /// ユーザー情報stは表示順でソートする
        /// </summary>
        protected override string GetOrderString()
        {
            // The format yields the plain string "ODR", the single sort column.
            string orderString = string.Format("{0}", "ODR");
            return orderString;
        }
        #endregion

        #region ファイルローカル関数


        /// <summary>
        /// 検索条件文字列を生成します。
        /// </summary>
        private string CreateFilterString(
            ushort userID = 0)
            {
                string filterString = null;

                // Because 0 means "no condition" here, a row whose USR_ID is 0 cannot be selected
                // through this filter.
                if (userID != 0)
                {
                    filterString = String.Format("{0}={1}", "USR_ID", userID);
                }
                return filterString;
            }
        #endregion


    }
}
