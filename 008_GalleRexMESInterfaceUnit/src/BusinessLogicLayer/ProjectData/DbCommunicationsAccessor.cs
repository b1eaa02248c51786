using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
#if !MAIL_SETTING
    /// <summary>
    /// 交信アクセサ クラスです。
    /// </summary>
    internal class DbCommunicationsAccessor : ProjectDataAccessor
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="projectDatabase">プロジェクトのDBへの接続</param>
        /// <param name="tableName">テーブル名</param>
        public DbCommunicationsAccessor(ProjectDatabase projectDatabase, string tableName)
            : base(projectDatabase, tableName)
        {
        }

        /// <summary>
        /// 一覧表示用DataTableを返す
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">処理要求区分コード</param>
        /// <param name="actionID">動作要求ID</param>
        /// <returns>一覧表示用DataTable</returns>
        public DataTable GetDataByKey(ushort jobID = 0, ushort routineTypeCode = 0, ushort actionID = 0)
        {
            DataTable dt;
            if (actionID == 0)
            {
                string strFilter = CreateFilterString(jobID, routineTypeCode, actionID);
                dt = SelectData(strFilter, null);
            }
            else
            {
                dt = SelectData(jobID, routineTypeCode, actionID);
            }
            return dt;
        }

        /// <summary>
        /// ORDER BY句を返す
        /// </summary>
        /// <returns>ORDER BY句</returns>
        protected override string GetOrderString()
        {
            string strOrder = string.Format("{0}, {1}, {2}", "JB_ID", "RTN_TYP_CD", "ACT_ID");
            return strOrder;
        }

        /// <summary>
        /// DataTableを利用しDB交信情報を変更する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="dt">差換えStepListデータ</param>
        public void ReplaceDataByKey(ushort jobID, DataTable dt)
        {
            string strFilter = CreateFilterString(jobID);

            DeleteInsert(strFilter, dt);
        }
     
        /// <summary>
        /// SQLのWHERE句文字列を作成
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">処理要求区分コード</param>
        /// <param name="actionID">動作要求ID</param>
        /// <returns>WHERE句文字列</returns>
        private string CreateFilterString(ushort jobID = 0, ushort routineTypeCode = 0, ushort actionID = 0)
        {
            string strFilter = null;

            //プログラム条件
            if (jobID != 0)
            {
                strFilter = string.Format("JB_ID={0}", jobID);
            }

            if (routineTypeCode != 0)
            {
                strFilter = string.Format("JB_ID={0} and RTN_TYP_CD={1}", jobID, routineTypeCode);
            }

            if (actionID != 0)
            {
                strFilter = string.Format("JB_ID={0} and RTN_TYP_CD={1} and ACT_ID={2}", jobID, routineTypeCode, actionID);
            }

            return strFilter;
        }
    }
#endif
}
