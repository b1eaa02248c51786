/*
 * Reads the component table through the ProjectDataAccessor base. It builds filter strings on
 * TG_ID and CMPNT_ID and passes them to the base class's SelectData, SelectMax and SelectCount. A
 * lookup that names a component instead passes both IDs to the base as a key array. The two
 * overrides give the base the deleted-row test (DLT_FG of 1) and the sort order, TG_ID then ODR.
 */
using System;
using System.Linq;

using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// 構成要素テーブルアクセッサクラスです。
    /// </summary>
    internal class CompornentsAccessor : ProjectDataAccessor
    {
        #region 定数

        /// <summary>
        /// 最大データ数
        /// </summary>
        public const int MAX_DATA_NUM = 1024;

        #endregion

        
        #region コンストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="projectDatabase">プロジェクトデータベース</param>
        public CompornentsAccessor(ProjectDatabase projectDatabase, string tableName)
            : base(projectDatabase, tableName)
        {
        }

        #endregion


        #region 構成要素のデータ取得メソッド

        /// <summary>
        /// 指定条件に該当するレコードを抽出します。
        /// </summary>
        /// <param name="deviceTagID">デバイス設定タグ番号</param>
        /// <param name="compornentID">伝送する項目のパーツグループ識別番号</param>
        /// <returns>構成要素テーブルのデータです。</returns>
        public DataTable GetDataByKey(ushort deviceTagID = 0, ushort compornentID = 0)
        {
            DataTable dt;

            // With no component ID the rows are chosen by filter: a nonzero tag gives a TG_ID
            // filter, and a zero tag gives a null filter.
            if (compornentID == 0)
            {
                string filterString = CreateFilterString(deviceTagID, compornentID);
                dt = base.SelectData(filterString, (string)null);
            }
            else
            {
                // The key array holds the tag ID first and the component ID second, and a tag ID
                // of 0 is passed as it is.
                dt = base.SelectData(new ushort[] { deviceTagID, compornentID });
            }

            return dt;
        }

        /// <summary>
        /// 最大構成要素番号を取得する
        /// </summary>
        /// <param name="deviceTagID">デバイスタグ番号</param>
        /// <param name="compornentID">構成要素番号</param>
        public void GetMaxCompornentID(ushort deviceTagID, ref ushort compornentID)
        {
            // The output is set to 0 before the query runs.
            compornentID = 0;

            string filterString = CreateFilterString(deviceTagID);
            object max;

            base.SelectMax(filterString, "CMPNT_ID", out max);

            // When SelectMax gives back null the result becomes 0, and otherwise the value is
            // unboxed as a ushort; for example, a max of 5 yields 5.
            compornentID = (ushort?)max ?? 0;
        }

        /// <summary>
        /// 登録レコード数の取得処理を行います。
        /// </summary>
        /// <param name="deviceTagID">デバイスタグ番号</param>
        /// <param name="dataNum">レコード数</param>
        public void GetDataNum(ushort deviceTagID, ref int dataNum)
        {
            // The count uses only the DLT_FG = 0 filter, so deviceTagID does not narrow it.
            string filterString = "DLT_FG = 0";
            base.SelectCount(filterString, out dataNum);
        }

        #endregion


        #region オーバーライドメソッド

        /// <summary>
        /// 論理削除データか否かを判定します。
        /// </summary>
        /// <param name="row">行データ</param>
        /// <returns>真(論理削除データ) 偽(非論理削除データ)</returns>
        protected override bool IsLogicalDeleteData(DataRow row)
        {
            // A table with no DLT_FG column never reports a row as deleted; otherwise only a value
            // of 1 counts as deleted.
            return ( (row.Table.Columns.Contains("DLT_FG") == true) 
                  && (row.Field<ushort>("DLT_FG") == 1) );
        }
        
        /// <summary>
        /// 項目順序に基づく並べ替え文字列の作成
        /// </summary>
        /// <returns>項目順序の文字列</returns>
        protected override string GetOrderString()
        {
            string rank = string.Format("{0}, {1}", "TG_ID", "ODR");
            return rank;
        }

        #endregion


        #region 内部処理メソッド

        /// <summary>
        /// Where句の文字列を生成する
        /// </summary>
        /// <param name="deviceTagID">デバイスタグ番号</param>
        /// <param name="compornentID">構成要素番号</param>
        /// <returns>Where句の文字列</returns>
        private string CreateFilterString(
            ushort deviceTagID = 0,
            ushort compornentID = 0)
        {
            string filterString = null;

            // Worked cases: (3, 0) gives "TG_ID=3", (3, 7) gives "TG_ID=3 and CMPNT_ID=7", and (0,
            // 0) gives null.
            if (deviceTagID != 0)
            {
                filterString = string.Format("TG_ID={0}", deviceTagID);
            }

            // The second format replaces the first result, so the component clause always goes out
            // together with TG_ID, even when the tag is 0.
            if (compornentID != 0)
            {
                filterString = string.Format("TG_ID={0} and CMPNT_ID={1}",
                                    deviceTagID, compornentID);
            }

            return filterString;

        }
        
        #endregion

    }
}
