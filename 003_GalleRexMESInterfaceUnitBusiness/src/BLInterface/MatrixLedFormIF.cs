/*
 * Exposes the matrix LED display table to a form as a DataSet and manages the project data
 * transaction around the form's edits. Each method uses the ProjectDataManager held by
 * BusinessManager.Instance() and wraps it in a MatrixLedHelper. Init begins a transaction, reads
 * the helper's rows and converts them into a table named "MTRX_LED" shaped by the table
 * definition; GetData does the same read without touching the transaction. SetData and Commit hand
 * the "MTRX_LED" table back to the helper. Commit then commits the transaction that Init opened,
 * and Cancel rolls it back. Every method returns true.
 */
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.DataAccessLayer;
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    /// <summary>
    /// マトリクスLED表示情報フォームIF
    /// </summary>
    public static class MatrixLedFormIF
    {
        /// <summary>
        /// DataSet初期化
        /// </summary>
        /// <param name="ds">DataSet</param>
        /// <returns>
        /// true      正常
        /// </returns>
        public static bool Init(out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;
            // This opens the transaction that Commit later commits and Cancel rolls back; GetData
            // and SetData run inside whatever transaction is open and never start one themselves.
            projectDataManager.BeginProjectDataTransaction();
            MatrixLedHelper matrixLedHelper = new MatrixLedHelper(projectDataManager);


            DataTable srcdt = new DataTable();
            DataTable desdt = new DataTable();


            //マトリクスLED表示情報
            matrixLedHelper.GetMatrixLedData(out srcdt);
            // This builds an empty destination table with the MTRX_LED layout from the table
            // definition, and CommonConvert then maps srcdt into it, so the form receives columns
            // in this defined shape rather than in the helper's source shape.
            TableDefinition.CreateDataTable((ushort)TableIdentifier.MatrixLed, "MTRX_LED", out desdt);
            BLInterfaceHelper.CommonConvert(srcdt, ref desdt);
            // The DataSet receives a copy, so the table the form edits is separate from desdt.
            ds.Tables.Add(desdt.Copy());

            return true;
        }
        /// <summary>
        /// DataTableを取得
        /// </summary>
        /// <param name="ds">DataSet</param>
        /// <returns>
        /// true      正常
        /// </returns>
        public static bool GetData(out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;
            MatrixLedHelper matrixLedHelper = new MatrixLedHelper(projectDataManager);


            DataTable srcdt = new DataTable();
            DataTable desdt = new DataTable();


            //マトリクスLED表示情報
            matrixLedHelper.GetMatrixLedData(out srcdt);
            TableDefinition.CreateDataTable((ushort)TableIdentifier.MatrixLed, "MTRX_LED", out desdt);
            BLInterfaceHelper.CommonConvert(srcdt, ref desdt);
            ds.Tables.Add(desdt.Copy());

            return true;
        }
        /// <summary>
        /// DataTableを登録
        /// </summary>
        /// <param name="ds">DataSet</param>
        /// <returns>
        /// true      正常
        /// </returns>
        public static bool SetData(DataSet ds)
        {
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;
            MatrixLedHelper matrixLedHelper = new MatrixLedHelper(projectDataManager);


            DataTable srcdt = new DataTable();


            //マトリクスLED表示情報
            srcdt = ds.Tables["MTRX_LED"];
            matrixLedHelper.SetMatrixLedData(srcdt);

            return true;
        }
        /// <summary>
        /// DataTableを反映
        /// </summary>
        /// <param name="ds">DataSet</param>
        /// <returns>
        /// true      正常
        /// </returns>
        public static bool Commit(DataSet ds)
        {
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;
            MatrixLedHelper matrixLedHelper = new MatrixLedHelper(projectDataManager);
            ProjectDataHelper projectDataHelper = new ProjectDataHelper(projectDataManager);


            DataTable srcdt = new DataTable();


            //マトリクスLED表示情報
            srcdt = ds.Tables["MTRX_LED"];
            // Commit writes the form's table again right before committing, so the edits reach the
            // transaction even if SetData was never called.
            matrixLedHelper.SetMatrixLedData(srcdt);

            bool commitFlag;
            projectDataManager.CommitProjectDataTransaction(out commitFlag);
            if (commitFlag)
            {
                // コミットが行われた場合最終更新日を更新します
                projectDataHelper.SetLastUpdatedDate();
            }

            return true;
        }
        /// <summary>
        /// キャンセル
        /// </summary>
        /// <returns>
        /// true      正常
        /// </returns>
        public static bool Cancel()
        {
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;


            // This discards everything written through SetData since Init began the transaction.
            projectDataManager.RollbackProjectDataTransaction();


            return true;
        }
    }
}
