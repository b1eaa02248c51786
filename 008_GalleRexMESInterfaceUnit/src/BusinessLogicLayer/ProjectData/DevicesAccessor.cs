/*
 * Reads the device table through the shared ProjectDataAccessor base. GetDataByKey fetches either
 * the whole list or one device by DEV_ID, and GetMaxDeviceID and GetDataNum ask the base for an
 * aggregate. The two overrides tell the base which rows count as logically deleted and which
 * column orders results. The class keeps no state of its own beyond what the constructor hands to
 * the base.
 */
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{

    /// <summary>
    /// 表示器デバイステーブルアクセスクラス
    /// </summary>
    internal class DevicesAccessor : ProjectDataAccessor
    {
        #region Const
        public const int MAX_DATA_NUM = 64;
        #endregion Const

        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="projectDatabase">プロジェクトデータベースアオブジェクト</param>
        /// <param name="tableName">テーブル名</param>
        public DevicesAccessor(ProjectDatabase projectDatabase, string tableName)
            : base(projectDatabase, tableName)
        {
        }

        #endregion

        #region Method

        public DataTable GetDataByKey(ushort deviceID = 0)
        {
            DataTable dataTable;
            // With the default 0, the filter built below is null, so the list query carries no
            // DEV_ID condition; any other ID goes to the key-based SelectData overload instead.
            if (0 == deviceID)
            {
                // 登録済みのデータを一覧として取得
                string filterString = CreateFilterString(deviceID);
                dataTable = SelectData(filterString, null);
            }
            else
            {
                dataTable = SelectData(new ushort[] { deviceID });
            }
            return dataTable;
        }

        public void GetMaxDeviceID(out ushort deviceID)
        {
            deviceID = 0;

            // 登録済みの最大IDを取得
            object maxDataNum;
            string filterString = string.Empty;
            SelectMax(filterString, "DEV_ID", out maxDataNum);

            // Unboxing to ushort? turns a null maximum into 0, but a non-null result must be a
            // boxed ushort for the cast to succeed.
            deviceID = (ushort?)maxDataNum ?? 0;
        }

        public void GetDataNum(ref int dataNum)
        {
            // Counts only rows whose DLT_FG is 0; whatever value the caller passes in is
            // overwritten by the count.
            string filterString = "DLT_FG = 0";
            SelectCount(filterString, out dataNum);
        }

        protected override bool IsLogicalDeleteData(DataRow row)
        {
            // Checking Contains first keeps Field from reading a missing column; a row counts as
            // deleted only when DLT_FG is exactly 1.
            return (row.Table.Columns.Contains("DLT_FG") && 1 == row.Field<ushort>("DLT_FG"));
        }

        /// <summary>
        /// ソート文字列を取得
        /// </summary>
        protected override string GetOrderString()
        {
            string orderString = string.Format("{0}", "ODR");

            return orderString;
        }

        #endregion

        #region Method(Private)

        /// <summary>
        /// 対象オブジェクトのフィルタ検索文字列作成
        /// </summary>
        private string CreateFilterString(ushort deviceID = 0)
        {
            string filterString = null;

            if (0 != deviceID)
            {
                filterString = string.Format("DEV_ID={0}", deviceID);
            }

            return filterString;
        }

        #endregion
    }
}
