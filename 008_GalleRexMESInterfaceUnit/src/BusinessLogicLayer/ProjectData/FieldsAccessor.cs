/*
 * Reads field definition records of tables through the ProjectDataAccessor base. It can look up
 * rows by table and field ID, find the highest field ID of a table, and count the rows not marked
 * deleted. Filter strings from CreateFilterString go to the base's SelectData, SelectMax and
 * SelectCount. The overrides tell the base which rows are logically deleted and how to sort
 * results.
 */
using System;
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    // テーブル定義情報アクセサ
    class FieldsAccessor : ProjectDataAccessor
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="projectDatabase">プロジェクトデータのインスタンス</param>
        /// <param name="tableName">アクセスするテーブル名</param>
        public FieldsAccessor(ProjectDatabase projectDatabase, string tableName)
            : base(projectDatabase, tableName)
        {
        }

        /// <summary> テーブルフィールド定義情報取得（キー指定） </summary>
        /// <param name="tableID">テーブルID</param>
        /// <param name="fieldID">フィールドID</param>
        /// <returns>キー指定したテーブルフィールド定義情報</returns>
        /// <remarks> 
        /// <paramref name="fieldID"/>が0の場合は、テーブルIDのみを条件に取得する
        /// </remarks>
        public DataTable GetDataByKey(ushort tableID = 0, ushort fieldID = 0)
        {
            DataTable data;
            // With fieldID 0 the filter holds only the table condition, or is null when tableID is
            // also 0; otherwise both IDs are passed as a key array.
            if (fieldID == 0)
            {
                // テーブルIDの条件文を作る
                string sqlWhere = CreateFilterString(tableID, fieldID);
                data = SelectData(sqlWhere, null);
            }
            else
            {
                data = SelectData(new ushort[] { tableID, fieldID });
            }

            return data;
        }

        /// <summary> テーブルフィールド定義情報：フィールドID変数のMAX値 </summary>
        /// <param name="tableID">テーブルID</param>
        /// <param name="fieldID">最大フィールドID</param>
        public void GetMaxFieldID(ushort tableID, ref ushort fieldID)
        {
            // The caller's value is reset first so it never carries over into the result.
            fieldID = 0;
            string sqlWhere = CreateFilterString(tableID);
            SelectMax(sqlWhere, "FLD_ID", out object maxData);
            // An empty result (null) unboxes to a null ushort? and becomes 0, so a table with no
            // fields yields 0.
            fieldID = (ushort)((ushort?)maxData ?? 0);
        }

        /// <summary> テーブルフィールド定義情報取得数 </summary>
        /// <param name="tableID">テーブルID</param>
        /// <param name="dataNum">取得した件数</param>
        /// <remarks> 
        /// <paramref name="tableID"/>に関わらず、削除されていない全件を対象に返却する
        /// </remarks>
        public void GetDataNum(ushort tableID, ref int dataNum)
        {
            // tableID is not used; the count covers every row whose DLT_FG is 0.
            string sqlWhere = "DLT_FG = 0";

            // 全件数処理
            SelectCount(sqlWhere, out dataNum);
        }

        protected override bool IsLogicalDeleteData(DataRow row)
        {
            // A row is deleted only if the DLT_FG column exists and holds 1.
            return row.Table.Columns.Contains("DLT_FG") && 1 == row.Field<ushort>("DLT_FG");
        }

        /// <summary>
        /// データ選択SQLのORDER BY以降の文字列を返却
        /// </summary>
        /// <remarks>
        /// テーブル一覧を取得するSQLを用意した
        /// <seealso cref="GalleRex.MESInterfaceUnit.FormLogic.MUP.CM_F04_TabelListProc.Initialize"/>
        /// </remarks>
        protected override string GetOrderString()
        {
            // Results are sorted by table ID first, then by ODR within each table.
            string orderString = string.Format("{0}, {1}", "TBL_ID", "ODR");
            return orderString;
        }


        /// <summary>
        /// テーブル定義情報を抽出する条件文を作る
        /// </summary>
        /// <param name="tableID">テーブルID</param>
        /// <param name="fieldID">フィールドID</param>
        /// <returns>条件文字列</returns>
        /// <remarks>条件が無い場合は、NULLを返す</remarks>
        private string CreateFilterString(ushort tableID = 0, ushort fieldID = 0)
        {
            string sqlWhere = null;

            // テーブルの条件
            if (tableID != 0)
            {
                sqlWhere = string.Format("TBL_ID={0}", tableID);
            }

            // フィールドの条件
            if (fieldID != 0)
            {
                // A field condition replaces the table-only one: (3,0) gives "TBL_ID=3", (3,5)
                // gives "TBL_ID=3 and FLD_ID=5", and (0,0) leaves null.
                sqlWhere = string.Format("TBL_ID={0} and FLD_ID={1}", tableID, fieldID);
            }

            return sqlWhere;
        }
    }
}
