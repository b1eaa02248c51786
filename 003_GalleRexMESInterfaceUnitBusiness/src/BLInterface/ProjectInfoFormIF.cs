using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    /// <summary>
    /// プロジェクト関連情報画面連携処理
    /// </summary>
    public static class ProjectInfoFormIF
    {
        #region 読込
        /// <summary>
        /// プロジェクト情報をデータベースから取得。
        /// </summary>
        /// <param name="ds">取得した結果。</param>
        /// <returns>成功/失敗</returns>
        public static bool GetData(out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager projectManager = BusinessManager.Instance().ProjectDataManager;
            ProjectInfoHelper projectHelper = new ProjectInfoHelper(projectManager);
            DataTable sourceTbl = new DataTable();
            DataTable resultTbl = new DataTable();

            // The source table's layout comes from the project store; it is copied into the
            // "PROJECT" table shape the screens expect.
            projectHelper.GetProjectInfoData(out sourceTbl);

            //DataTeble作成
            TableDefinition.CreateDataTable((ushort)TableConstant.Project_ID, "PROJECT", out resultTbl);

            //sourceTblからresultTblにカラム内容を転記する
            BLInterfaceHelper.CommonConvert(sourceTbl, ref resultTbl);
            // A copy is added so the screen's DataSet does not share the table instance built
            // here.
            ds.Tables.Add(resultTbl.Copy());

            return true;
        }
        #endregion

        #region 更新
        /// <summary>
        /// プロジェクト情報をデータベースに設定。
        /// </summary>
        /// <param name="ds">設定する内容。</param>
        /// <returns>成功した場合はtrue</returns>
        public static bool SetData(DataSet ds)
        {
            ProjectDataManager projectManager = BusinessManager.Instance().ProjectDataManager;
            ProjectInfoHelper projectHelper = new ProjectInfoHelper(projectManager);
            ProjectDataHelper helper = new ProjectDataHelper(projectManager);
            DataTable sourceTbl = new DataTable();

            //本IFの中で更新系テーブルを使用する場合
            projectManager.BeginProjectDataTransaction();
            // The table must be named "PROJECT", as built by GetData; if it is absent, null
            // reaches SetProjectInfoData.
            sourceTbl = ds.Tables["PROJECT"];

            //Project情報を格納
            projectHelper.SetProjectInfoData(sourceTbl);

            //トランザクションコミット
            bool result;
            // The last-updated date is stamped only when the commit reports changed data, and only after it.
            projectManager.CommitProjectDataTransaction(out result);

            //コミットに成功した場合、最終更新日を現在の日時に更新する。
            if (result == true)
            {
                helper.SetLastUpdatedDate();
            }

            // A commit does not fail; its flag only tells whether data changed, so this returns true.
            return true;
        }
        #endregion
    }
}
