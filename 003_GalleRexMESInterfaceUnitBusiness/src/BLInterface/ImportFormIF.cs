/*
 * Static entry points for an import screen, each fetching the shared ProjectDataManager and
 * ProjectImporter from the BusinessManager singleton and working inside one project-data
 * transaction for the whole import session. Init begins that transaction; the tree getters, the
 * reference check, Import and the count and duplicate-name checks then run inside it. Cancel rolls
 * the transaction back and Commit commits it, and both then call EndProjectImport to close the
 * session. When Import or a check fails, error tables from the helpers are merged into an out
 * DataSet for the caller to show. A failed Import also rolls back and reopens the transaction, so
 * a retry starts from the data as it was when the transaction was last begun.
 */
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using System.Collections.Generic;
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    public static class ImportFormIF
    {
        #region Method

        /// <summary>
        /// インポート画面データを取得
        /// </summary>
        /// <returns>true(処理成功)/false(処理失敗)</returns>
        public static bool Init()
        {
            // Init must run before the other methods here, since they expect the transaction begun
            // below to be open; it returns true unconditionally.
            ProjectDataManager projectManager = BusinessManager.Instance().ProjectDataManager;
            // プロジェクトデータ取得トランザクション開始
            projectManager.BeginProjectDataTransaction();

            return true;
        }

        /// <summary>
        /// インポートデータツリービューの取得
        /// </summary>
        /// <param name="ds">インポート情報</param>
        /// <returns>true(処理成功)/false(処理失敗)</returns>
        public static bool GetImportDataTree(out DataSet ds)
        {
            // The callee must assign its out parameter, so this new DataSet is always replaced and
            // only satisfies the compiler's out rule.
            ds = new System.Data.DataSet();

            ProjectImporter projectImporter = BusinessManager.Instance().ProjectImporter;
            projectImporter.GetImportDataTree(out ds);

            // Always true; nothing from GetImportDataTree is checked here.
            return true;
        }

        /// <summary>
        /// プロジェクトデータツリービューの取得
        /// </summary>
        /// <param name="ds">プロジェクトデータ情報</param>
        /// <returns>true(処理成功)/false(処理失敗)</returns>
        public static bool GetProjectDataTree(out DataSet ds)
        {
            // Replaced by the out value of ProjectImporter.GetProjectDataTree, as in
            // GetImportDataTree.
            ds = new System.Data.DataSet();

            ProjectImporter projectImporter = BusinessManager.Instance().ProjectImporter;
            projectImporter.GetProjectDataTree(out ds);

            return true;
        }

        /// <summary>
        /// インポートデータの参照チェック
        /// </summary>
        /// <param name="ds">チェック結果</param>
        /// <param name="isNameSolution">ダイアログ使用許可フラグ(true:使用許可 false:使用不許可)</param>
        /// <returns>true(チェックOK)/false(チェックNG)</returns>
        public static bool CheckImportReference(DataSet ds, out DataSet errds, out bool isNameSolution)
        {
            // errds stays empty unless the check fails, and the caller should read isNameSolution
            // before errds.
            errds = new System.Data.DataSet();
            isNameSolution = false;
            ProjectImporter projectImporter = BusinessManager.Instance().ProjectImporter;
            ProjectDataManager projectManager = BusinessManager.Instance().ProjectDataManager;
            bool result = projectImporter.CheckImportReference(ds, out isNameSolution);
            // Errors are copied only when the check fails and name resolution is not offered.
            // Example: result false with isNameSolution true returns false with an empty errds, so
            // the caller opens the name-resolution dialog; result false with isNameSolution false
            // returns false with the importer's error rows.
            if (!result && !isNameSolution)
            {
                errds.Merge(projectImporter.ErrorInfo.GetErrorTable());
            }
            return result;
        }
        
        /// <summary>
        /// インポートデータのインポート処理
        /// </summary>
        /// <param name="ds">インポート情報</param>
        /// <param name="errds">チェック情報</param>
        /// <returns>true(チェックOK)/false(チェックNG)</returns>
        public static bool Import(DataSet ds, out DataSet errds)
        {
            errds = new DataSet();
            ProjectImporter projectImporter = BusinessManager.Instance().ProjectImporter;
            ProjectDataManager projectManager = BusinessManager.Instance().ProjectDataManager;
            ProjectDataHelper projectDataHelper = new ProjectDataHelper(projectManager);
            var dataCounter = new DataCounter(projectManager);
            // These job-level and variable-size categories limit what CheckDataCount counts after
            // an import; CheckDataCountInfomation checks the project-wide categories instead.
            dataCounter.CalcCategorys = new List<DataCounter.CalcCategory>()
            {
                DataCounter.CalcCategory.JobsComponentNum
                ,DataCounter.CalcCategory.JobsComponentScore
                ,DataCounter.CalcCategory.JobsDbFieldNum
                ,DataCounter.CalcCategory.JobsDateDbFieldNum
                ,DataCounter.CalcCategory.JobsGlobalVariableSize
                ,DataCounter.CalcCategory.JobsStringLength
                ,DataCounter.CalcCategory.GlobalVariablesSize
                ,DataCounter.CalcCategory.LocalVariablesSize
                ,DataCounter.CalcCategory.DbFieldNemeLength
                ,DataCounter.CalcCategory.ArrayTagsComponentScore
                ,DataCounter.CalcCategory.JobsHighSpeedComponentScore
            };
            bool result = projectImporter.Import(ds);

            if (result)
            {
                // These checks run only after a successful import; because of `&=`, both run even
                // when the first fails, so errors from both are collected, and result stays false
                // once any step fails.
                result &= projectDataHelper.CheckData();
                result &= dataCounter.CheckDataCount();
            }
            if (!result)
            {
                // All three error tables are merged on any failure, so errds may carry rows from
                // the importer, the data helper and the counter together.
                errds.Merge(dataCounter.ErrorInfo.GetErrorTable());
                errds.Merge(projectImporter.ErrorInfo.GetErrorTable());
                errds.Merge(projectDataHelper.ErrorInfo.GetErrorTable());
                // 一旦トランザクションを戻す
                projectManager.RollbackProjectDataTransaction();
                // Begun again right after the rollback so a transaction stays open for a retry,
                // Commit or Cancel; the failed import's changes are gone.
                projectManager.BeginProjectDataTransaction();
            }
            
            return result;
        }
        /// <summary>
        /// データインポートのトランザクション取消
        /// </summary>
        /// <returns>true(処理成功)/false(処理失敗)</returns>
        public static bool Cancel()
        {
            // After this no transaction is open and the import session is ended, so Init must run
            // again before further import calls.
            ProjectDataManager projectManager = BusinessManager.Instance().ProjectDataManager;

            // プロジェクト取得トランザクションの取消処理
            projectManager.RollbackProjectDataTransaction();

            // プロジェクトインポートの終了
            BusinessManager.Instance().EndProjectImport();

            return true;
        }

        /// <summary>
        /// データインポートのトランザクション確定
        /// </summary>
        /// <returns>true(処理成功)/false(処理失敗)</returns>
        public static bool Commit()
        {
            ProjectDataManager projectManager = BusinessManager.Instance().ProjectDataManager;
            ProjectDataHelper helper = new ProjectDataHelper(projectManager);

            bool result;
            // The out flag only decides whether the last-updated date is stamped; Commit returns
            // true and ends the import either way.
            projectManager.CommitProjectDataTransaction(out result);
            if (result)
            {
                helper.SetLastUpdatedDate();
            }

            // プロジェクトインポートの終了
            BusinessManager.Instance().EndProjectImport();

            return true;
        }

        /// <summary>
        /// インポートの取消
        /// </summary>
        /// <returns>true(処理成功)/false(処理失敗)</returns>
        public static bool ResetImport()
        {
            // Unlike Cancel, this discards imported changes but keeps the import session going
            // with a freshly begun transaction.
            ProjectDataManager projectManager = BusinessManager.Instance().ProjectDataManager;
            projectManager.RollbackProjectDataTransaction();
            projectManager.BeginProjectDataTransaction();

            return true;
        }

        /// <summary>
        /// インポートデータの個数超過チェック
        /// </summary>
        /// <returns>true(チェックOK)/false(チェックNG)</returns>
        public static bool CheckDataCountInfomation(out DataSet errds)
        {
            bool result = true;
            errds = new System.Data.DataSet();
            var dataCounter = new DataCounter(BusinessManager.Instance().ProjectDataManager);
            // Project-wide categories, checked without importing anything, so the caller can run
            // this before or after Import.
            dataCounter.CalcCategorys = new List<DataCounter.CalcCategory>()
            {
                DataCounter.CalcCategory.ProjComponentScore
                ,DataCounter.CalcCategory.ProjectDbFieldNum
                ,DataCounter.CalcCategory.ProjHighSpeedComponentScore
            };
            if (!dataCounter.CheckDataCount())
            {
                result = false;
                errds.Merge(dataCounter.ErrorInfo.GetErrorTable());
            }
            return result;
        }

        /// <summary>
        /// テーブルIDの照合
        /// インポート先と自工場(インポート後)のテーブルIDで同じ内容の物が設定されていないかどうか
        /// </summary>
        /// <param name="errds">エラー情報</param>
        /// <returns>
        /// <para>true(エラーなし)/false(エラー)</para>
        /// </returns>
        public static bool CheckDuplicateDbFieldName(out DataSet errds)
        {
            bool result = true;
            errds = new System.Data.DataSet();
            var projectImporter = BusinessManager.Instance().ProjectImporter;
            var accessTablesHelper = new AccessTablesHelper(BusinessManager.Instance().ProjectDataManager);

            // ID情報を取得
            var ids = projectImporter.GetImportTableID();
            // Only the TableID of each entry is passed on, in the same order and with repeats
            // kept; an empty list passes an empty array.
            var tableIDs = new List<ushort>();
            foreach (var id in ids)
            {
                tableIDs.Add(id.TableID);
            }
            if (!accessTablesHelper.CheckDuplicateDbFieldName(tableIDs.ToArray()))
            {
                result = false;
                errds.Merge(accessTablesHelper.ErrorInfo.GetErrorTable());
            }
            return result;
        }

        #endregion
    }
}
