/*
 * Drives the label update screen within one project data transaction. Init begins the transaction,
 * and GetUpdateLabelTree returns three tables for building the tree. UpdateLabel writes the
 * component table and then validates the project data and eleven capacity counts. If validation
 * fails, it collects the errors, discards the write and reopens the transaction so the session
 * continues. Commit commits, stamps the update date when saved and ends the project import, while
 * Cancel only rolls back.
 */
using System.Collections.Generic;
using System.Data;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    /// <summary>
    /// 標識塔DB標識更新画面のIF定義
    /// </summary>
    static public class LabelDataUpdateFormIF
    {
        #region 初期処理
        /// <summary>
        /// データ更新開始
        /// </summary>
        /// <returns>true:データ更新開始成功 / false:データ更新開始失敗</returns>
        static public bool Init()
        {
            // The transaction opened here stays open for UpdateLabel and is closed by Commit or
            // Cancel.
            ProjectDataManager pm = BusinessManager.Instance().ProjectDataManager;
            pm.BeginProjectDataTransaction();
            return true;
        }
        #endregion

        #region Treeデータ取得
        /// <summary>
        /// Tree生成用のデータを取得
        /// </summary>
        /// <param name="ds">Treeデータ</param>
        /// <returns>true:取得成功 / false:取得失敗</returns>
        static public bool GetUpdateLabelTree(out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager pm = BusinessManager.Instance().ProjectDataManager;
            DevicesHelper dhlp = new DevicesHelper(pm);
            DeviceTagsHelper dsthlp = new DeviceTagsHelper(pm);

            DataTable src = new DataTable();
            DataTable dst = new DataTable();

            //対象(ComponentName)
            dsthlp.GetDeviceTagData(out src);
            // Three tables are returned: the device tag components, the component list that
            // UpdateLabel later reads back, and the device names. Each is converted and copied the
            // same way.
            TableDefinition.CreateDataTable((ushort)2, "COMPONENTS_DEVICE_TAGS", out dst);
            BLInterfaceHelper.CommonConvert(src, ref dst);
            ds.Tables.Add(dst.Copy());

            //差分(Tree追加分)
            dsthlp.GetCompornetData(out src);
            TableDefinition.CreateDataTable((ushort)2, "COMPONENTS_DEVICE_TAGS_LIST", out dst);
            BLInterfaceHelper.CommonConvert(src, ref dst);
            ds.Tables.Add(dst.Copy());

            //Device一覧
            dhlp.GetDeviceData(out src);
            TableDefinition.CreateDataTable((ushort)2, "DEVICE_NAME_LIST", out dst);
            BLInterfaceHelper.CommonConvert(src, ref dst);
            ds.Tables.Add(dst.Copy());

            return true;
        }
        #endregion

        #region データ更新
        /// <summary>
        /// DBへの反映処理
        /// </summary>
        /// <param name="ds">更新用のデータ</param>
        /// <param name="errds">エラー時のエラー内容</param>
        /// <returns>true:チェックOK / false:チェックNG</returns>
        static public bool UpdateLabel(DataSet ds, out DataSet errds)
        {
            errds = new DataSet();

            ProjectDataManager pm = BusinessManager.Instance().ProjectDataManager;
            DeviceTagsHelper dsthlp = new DeviceTagsHelper(pm);
            ProjectDataHelper pmhlp = new ProjectDataHelper(pm);

            DataTable src = new DataTable();
            // The name must match the table GetUpdateLabelTree produced. A missing table gives
            // null from the collection indexer.
            src = ds.Tables["COMPONENTS_DEVICE_TAGS_LIST"];

            // The write goes into the open transaction and is checked afterwards, so the checks
            // see the updated component data.
            dsthlp.SetCompornentData(src);

            DataCounter calc = new DataCounter(pm);
            List<DataCounter.CalcCategory> lst = new List<DataCounter.CalcCategory>()
            {
                DataCounter.CalcCategory.JobsComponentNum,
                DataCounter.CalcCategory.JobsComponentScore,
                DataCounter.CalcCategory.JobsDbFieldNum,
                DataCounter.CalcCategory.JobsDateDbFieldNum,
                DataCounter.CalcCategory.JobsGlobalVariableSize,
                DataCounter.CalcCategory.JobsStringLength,
                DataCounter.CalcCategory.GlobalVariablesSize,
                DataCounter.CalcCategory.LocalVariablesSize,
                DataCounter.CalcCategory.DbFieldNemeLength,
                DataCounter.CalcCategory.ArrayTagsComponentScore,
                DataCounter.CalcCategory.JobsHighSpeedComponentScore
            };

            calc.CalcCategorys = lst;

            bool isCheckOK = pmhlp.CheckData();
            // The non-short-circuit &= operator evaluates CheckDataCount even when CheckData has
            // already failed, so both error sources are filled in and merged below.
            isCheckOK &= calc.CheckDataCount();

            if (!isCheckOK)
            {
                // Counter errors are merged first, then the project data helper's errors, into one
                // DataSet.
                errds.Merge(calc.ErrorInfo.GetErrorTable());
                errds.Merge(pmhlp.ErrorInfo.GetErrorTable());

                // Rolling back discards the component write that failed the checks. Beginning
                // again at once keeps a transaction open for a retry, Commit or Cancel.
                pm.RollbackProjectDataTransaction();
                pm.BeginProjectDataTransaction();
            }

            // On success the write remains uncommitted until Commit is called.
            return isCheckOK;
        }

        /// <summary>
        /// 制御データ容量チェック(情報系チェック)
        /// </summary>
        /// <param name="errds">エラー時のエラー内容</param>
        /// <returns>true:正常 / false:異常</returns>
        static public bool CheckDataCountInfomation(out DataSet errds)
        {
            // This runs three project-wide counts on the current data. It writes nothing and does
            // not touch the transaction, unlike UpdateLabel.
            bool bRtn = true;
            errds = new DataSet();

            DataCounter calc = new DataCounter(BusinessManager.Instance().ProjectDataManager);
            List<DataCounter.CalcCategory> lst = new List<DataCounter.CalcCategory>()
            {
                DataCounter.CalcCategory.ProjComponentScore,
                DataCounter.CalcCategory.ProjectDbFieldNum,
                DataCounter.CalcCategory.ProjHighSpeedComponentScore
            };

            calc.CalcCategorys = lst;

            // Only the counter's errors are reported here, because no ProjectDataHelper check
            // runs.
            if (!calc.CheckDataCount())
            {
                bRtn = false;
                errds.Merge(calc.ErrorInfo.GetErrorTable());
            }

            return bRtn;
        }
        #endregion

        #region 終了処理
        /// <summary>
        /// ファイル保存
        /// </summary>
        /// <returns>true:ファイル保存成功 / false:ファイル保存失敗</returns>
        static public bool Commit()
        {
            ProjectDataManager pm = BusinessManager.Instance().ProjectDataManager;
            ProjectDataHelper pmhlp = new ProjectDataHelper(pm);

            bool isSave;
            // isSave decides whether the last-updated date is stamped.
            pm.CommitProjectDataTransaction(out isSave);

            if (isSave)
            {
                pmhlp.SetLastUpdatedDate();
            }

            // EndProjectImport is called after the commit whether or not a save happened. Cancel
            // does not call it.
            BusinessManager.Instance().EndProjectImport();

            return true;
        }

        /// <summary>
        /// データ更新取消
        /// </summary>
        /// <returns>true:データ更新取消成功 / false:データ更新取消失敗</returns>
        static public bool Cancel()
        {
            ProjectDataManager pm = BusinessManager.Instance().ProjectDataManager;
            // The rollback discards every write since Init or since the last restart inside
            // UpdateLabel.
            pm.RollbackProjectDataTransaction();

            return true;
        }
        #endregion
    }
}
