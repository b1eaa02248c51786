/*
 * Reads field rows of project data keyed by table ID and field ID, through the ProjectDataAccessor
 * base class. It supports full-key lookups, filtered lookups by table, the largest field ID of a
 * table, and a count of rows not logically deleted. Overrides sort rows by TBL_ID then ODR and
 * treat a row as deleted when DLT_FG is 1.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonFramework;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// 表D フィールドデータを操作するクラス。
    /// </summary>
    internal class FieldsAccessor : ProjectDataAccessor
    {
        /// <summary>
        /// FieldsAccessorオブジェクトを生成します。
        /// </summary>
        /// <param name="projectDatabase">アクセスするプロジェクトデータベースを指定します。</param>
        /// <param name="tableName">アクセス対象のテーブル名を指定します。</param>
        public FieldsAccessor(ProjectDatabase projectDatabase, string tableName)
            : base(projectDatabase, tableName)
        {
        }

        /// <summary>
        /// 引数で指定された条件のデータを取得し、DataTableで返します。
        /// </summary>
        /// <returns>取得したデータ</returns>
        /// <param name="tableID">テーブルID</param>
        /// <param name="fieldID">フィールドID</param>
        public DataTable GetDataByKey(UInt16 tableID = 0, UInt16 fieldID = 0)
        {
            DataTable ret;

            // A field ID of 0 means filter instead of full key. For example, (5, 0) filters on
            // "TBL_ID=5", while (0, 0) passes a null filter.
            if (fieldID == 0)
            {
                string filter = CreateFilterString(tableID, fieldID);
                ret = this.SelectData(filter, null);
            }
            else
            {
                // The key array is in table, field order. For example, (5, 3) looks up {5, 3}, and
                // a table ID of 0 with field 3 still uses {0, 3}.
                ret = this.SelectData(new UInt16[] { tableID, fieldID });
            }
            return ret;
        }

        /// <summary>
        /// テーブルの最大フィールドIDを取得する
        /// </summary>
        /// <param name="tableID">テーブルID</param>
        /// <param name="fieldID">フィールドID</param>
        public void GetMaxFieldID(UInt16 tableID, ref UInt16 fieldID)
        {
            fieldID = 0;

            object fieldIDMax;
            string filter = CreateFilterString(tableID);
            this.SelectMax(filter, "FLD_ID", out fieldIDMax);

            // A null maximum, as when nothing matches, gives 0. The unboxing cast requires the
            // stored value to be exactly UInt16.
            fieldID = fieldIDMax != null ? (UInt16)fieldIDMax : (UInt16)0;
        }

        /// <summary>
        /// 論理削除されていないデータの件数を取得する
        /// </summary>
        /// <param name="tableID">テーブルID</param>
        /// <param name="dataNum">データの件数</param>
        public void GetDataNum(UInt16 tableID, ref int dataNum)
        {
            string filter = "DLT_FG = 0";

            // The incoming value of dataNum is not read, because it is passed on as the out result
            // of SelectCount.
            this.SelectCount(filter, out dataNum);
        }

        /// <summary>
        /// データの論理削除フラグを読んで論理削除データかを判定する
        /// </summary>
        /// <param name="row">削除フラグを判定する行</param>
        /// <returns>判定結果(true:論理削除データ、false:論理削除されていないデータ)</returns>
        protected override bool IsLogicalDeleteData(DataRow row)
        {
            // The Contains check comes first, so a table without DLT_FG treats every row as not
            // deleted. Field<ushort> throws if the value is DBNull or of another type.
            return (row.Table.Columns.Contains("DLT_FG") && (1 == row.Field<ushort>("DLT_FG")));
        }

        /// <summary>
        /// このDBモジュールでのデフォルトの並び順を決めるメソッド。
        /// </summary>
        /// <returns>並び順を表す文字列</returns>
        protected override string GetOrderString()
        {
            string ret = String.Format("{0}, {1}", "TBL_ID", "ODR");
            return ret;
        }

        /// <summary>
        /// 検索条件文字列を作成する
        /// </summary>
        /// <param name="tableID">テーブルID</param>
        /// <param name="fieldID">フィールドID</param>
        /// <returns>フィルタ用文字列</returns>
        private string CreateFilterString(UInt16 tableID = 0, UInt16 fieldID = 0)
        {
            string filter = null;
            // The second test overwrites the first. For example, (5, 3) gives "TBL_ID=5 and
            // FLD_ID=3", (0, 3) gives "TBL_ID=0 and FLD_ID=3", and (0, 0) leaves null.
            if (tableID != 0)
            {
                filter = String.Format("{0}={1}", "TBL_ID", tableID);
            }
            if (fieldID != 0)
            {
                filter = String.Format("{0}={1} and {2}={3}", "TBL_ID", tableID, "FLD_ID", fieldID);
            }

            return filter;
        }
    }
}
