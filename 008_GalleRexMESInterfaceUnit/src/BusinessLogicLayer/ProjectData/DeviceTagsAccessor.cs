/*
 * Reads the device-tag table of a project database through the inherited ProjectDataAccessor query
 * helpers. It can fetch rows, either all of them or one by tag ID, and it can get the highest
 * TG_ID and count the records whose DLT_FG is 0. It also tells the base class that rows are
 * deleted when DLT_FG is 1 and sorted by ODR.
 */
using System.Data;


namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData {
    /// <summary>
    /// データセットアクセスクラス
    /// </summary>
    /// <remarks>
    /// プロジェクトファイル表示器デバイスタグデータセットのアクセサです。
    /// </remarks>
    /// <seealso cref="BusinessLogicLayer.ProjectData.ProjectDataAccessor"/>
    internal class DeviceTagsAccessor : ProjectDataAccessor {
        #region プロパティ

        /// <summary>
        /// データ数上限
        /// </summary>
        public const int MAX_DATA_NUM = 64;
        #endregion


        /// <summary>
        /// 初期化
        /// </summary>
        /// 
        /// <param name="projectData">プロジェクトファイルデータベース</param>
        /// <param name="tableName">テーブル名</param>
        /// 
        /// <remarks>
        /// 指定されたデータベースとテーブル名でオブジェクトを初期化します。
        /// プロジェクトファイルデータベースはテーブル名に対応したものを
        /// 指定してください。
        /// </remarks>
        public DeviceTagsAccessor(ProjectDatabase projectData, string tableName) : base(projectData, tableName) {
        }


        /// <summary>
        /// 検索
        /// </summary>
        /// 
        /// <param name="deviceTagID">デバイスタグID(0の場合未指定状態)</param>
        /// 
        /// <returns>検索結果</returns>
        public DataTable GetDataByKey(ushort deviceTagID = 0) {
            DataTable ret;

            // An ID of 0 means no tag was given, so CreateFilterString returns null and SelectData
            // is called with a null filter and a null second argument.
            if (deviceTagID == 0) {
                string Filter = CreateFilterString(deviceTagID);
                ret = SelectData(Filter, (string)null);
            }
            else {
                // A non-zero ID goes to the key-array overload of SelectData instead of a filter
                // string.
                ret = SelectData(new ushort[] { deviceTagID });
            }

            return ret;
        }


        /// <summary>
        /// コードの最大値を取得
        /// </summary>
        /// 
        /// <param name="deviceTagID">デバイスタグID</param>
        public void GetMaxDeviceTagID(out ushort deviceTagID) {
            deviceTagID = 0;
            object MaxCode;

            string Filter = string.Empty;
            // The empty filter takes the maximum over the whole table. The cast below unboxes, so
            // the column value must be a boxed ushort. If there is no value, the result stays 0.
            SelectMax(Filter, "TG_ID", out MaxCode);
            if (MaxCode != null) {
                deviceTagID = (ushort)MaxCode;
            }

            // デバイスタグはプロジェクトファイルに予め定義されているため、本メソッドでは
            // DB上の最大コードを返すのみで、新規時に割り当てる値の増加処理は行っていない
        }


        /// <summary>
        /// レコード数取得
        /// </summary>
        /// 
        /// <param name="dataNum">レコード数</param>
        public void GetDataNum(ref int dataNum) {
            // Counts only rows with DLT_FG = 0, which leaves out the logically deleted ones
            // (DLT_FG = 1). The out call overwrites whatever value came in by ref.
            string Filter = "DLT_FG = 0";
            SelectCount(Filter, out dataNum);
        }


        /// <summary>
        /// 論理削除レコードであることの判定
        /// </summary>
        /// 
        /// <param name="row">検索対象行データ</param>
        /// 
        /// <returns>論理削除レコードか否か</returns>
        protected override bool IsLogicalDeleteData(DataRow row) {
            // Checking for the column first means a table without DLT_FG never reports a row as
            // deleted.
            return row.Table.Columns.Contains("DLT_FG") && 1 == row.Field<ushort>("DLT_FG");
        }


        /// <summary>
        /// 並び順文字列取得
        /// </summary>
        /// 
        /// <returns>並び順文字列</returns>
        protected override string GetOrderString() {
            // Gives "ODR".
            string OrderBy = string.Format("{0}", "ODR");
            return OrderBy;
        }


        /// <summary>
        /// 条件文字列作成
        /// </summary>
        /// 
        /// <param name="deviceTagID">デバイスタグID(0の場合未指定状態)</param>
        /// 
        /// <returns>条件文字列</returns>
        private string CreateFilterString(ushort deviceTagID = 0) {
            string Filter = null;

            // For example, 5 gives "TG_ID=5", and 0 gives null.
            if (deviceTagID != 0) {
                Filter = string.Format("TG_ID={0}", deviceTagID);
            }

            return Filter;
        }
    }
}
