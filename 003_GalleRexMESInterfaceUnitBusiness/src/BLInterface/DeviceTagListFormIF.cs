/*
 * Serves the device tag list screen. GetData returns the current tags as a single converted table.
 * SetData writes an edited copy of that table in its own transaction. Before committing, it finds
 * the tags that the edit newly marked as deleted and reinitializes reference data for them. The
 * remaining methods delegate to CommonCheckIF checks.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    /// <summary>
    /// DeviceTags一覧画面のIF定義
    /// </summary>
    static public class DeviceTagListFormIF
    {
        #region データ取得
        /// <summary>
        /// DeviceTagsの一覧データを取得
        /// </summary>
        /// <param name="ds">データの格納用</param>
        /// <returns>true:取得成功 / false:取得失敗</returns>
        static public bool GetData(out DataSet ds)
        {
            // Only one table, DEVICE_TAGS_LIST, is returned, and no transaction is opened for the
            // read.
            ds = new DataSet();

            ProjectDataManager pm = BusinessManager.Instance().ProjectDataManager;
            DeviceTagsHelper dsthlp = new DeviceTagsHelper(pm);

            DataTable src = new DataTable();
            DataTable dst = new DataTable();

            dsthlp.GetDeviceTagData(out src);
            TableDefinition.CreateDataTable((ushort)2, "DEVICE_TAGS_LIST", out dst);
            BLInterfaceHelper.CommonConvert(src, ref dst);
            ds.Tables.Add(dst.Copy());

            return true;
        }
        #endregion

        #region データ設定
        /// <summary>
        /// DeviceTagsの一覧データをDBへ設定
        /// </summary>
        /// <param name="ds">データ設定用データ</param>
        /// <returns>true:設定成功 / false:設定失敗</returns>
        static public bool SetData(DataSet ds)
        {
            ProjectDataManager pm = BusinessManager.Instance().ProjectDataManager;
            DeviceTagsHelper dsthlp = new DeviceTagsHelper(pm);
            ProjectDataHelper pmhlp = new ProjectDataHelper(pm);

            DataTable src = new DataTable();
            DataTable dst = new DataTable();

            // SetData begins and commits its own transaction, so it needs no separate Init, Commit
            // or Cancel call.
            pm.BeginProjectDataTransaction();

            //----------------
            // 更新前DataTable
            //----------------
            dsthlp.GetDeviceTagData(out dst);

            //----------------
            // 更新後DataTable
            //----------------
            src = ds.Tables["DEVICE_TAGS_LIST"];

            // dst was read before this write, so the comparison below sets the edited rows against
            // the rows as they were when the transaction began.
            dsthlp.SetDeviceTagData(src);

            //----------------
            // 参照情報
            //----------------
            var dstList = DeviceTagsColumnsData.GetLists(dst);
            var srcList = DeviceTagsColumnsData.GetLists(src);

            // The inner join on TagId keeps only tags present in both lists, then selects those
            // whose DeleteFlg goes from 0 to 1. For example, if tag 5 was stored with 0 and is now
            // 1, it is selected. Tag 6, flagged 1 in both lists, is skipped, and so is a tag that
            // appears in only one list.
            var deleteIdInfo = (from srcListWkdata in srcList
                                join dstListWkData in dstList
                                on srcListWkdata.TagId equals dstListWkData.TagId
                                select new { src = srcListWkdata, dst = dstListWkData })
                                .Where(a => a.src.DeleteFlg == 1 && a.dst.DeleteFlg == 0)
                                .Select(a => a.src);

            List<ReferenceIDInfo> referenceIDInfo = new List<ReferenceIDInfo>();

            // The LINQ query is deferred and runs here. Each selected tag yields one
            // DeviceTagsReferenceIDInfo.
            foreach (var id in deleteIdInfo)
            {
                referenceIDInfo.Add(new DeviceTagsReferenceIDInfo(id.TagId));
            }

            // This is called even when no tag was newly deleted, in which case the list passed is
            // empty.
            pmhlp.InitializeReferenceData(referenceIDInfo);

            //----------------
            // 反映
            //----------------
            bool isSave;
            // The last-updated date below is stamped only if the commit reports that it saved.
            pm.CommitProjectDataTransaction(out isSave);

            if (isSave)
            {
                pmhlp.SetLastUpdatedDate();
            }

            return true;
        }
        #endregion

        #region DevTagのデータ削除チェック
        /// <summary>
        /// 選択されたDevTagがJobsに使用されていないかチェック
        /// </summary>
        /// <param name="tagIDArray">チェック対象のTagIDの配列</param>
        /// <param name="ds">エラー時のエラー内容</param>
        /// <returns>true:選択されたDevTagすべてが削除可能状態 / false:1つでも削除不能状態が見つかった</returns>
        static public bool CheckDeviceTagDelete(ushort[] tagIDArray, out DataSet ds)
        {
            // The result and error DataSet come unchanged from CommonCheckIF for the whole array
            // of tag ids.
            bool ok = CommonCheckIF.CheckDeviceTagDelete(tagIDArray, out ds);
            return ok;
        }
        #endregion

        #region 整合性チェック(対象TagがDBバッファリング設定画面にて使用されているかチェック)

        /// <summary>
        /// Returns only the bool from the _MultiINSERT variant of the check, with no error DataSet.
        /// </summary>
        static public bool CheckDeviceTagDBCommunication(ushort[] tagIDArray)
        {
            bool ok = CommonCheckIF.CheckDeviceTagDBCommunication_MultiINSERT(tagIDArray);
            return ok;
        }
        #endregion 整合性チェック(対象TagがDBバッファリング設定画面にて使用されているかチェック)

        #region DeviceTagsステータス情報チェック(定義されているTAGの情報が不正でないかチェック

        /// <summary>
        /// deviceTagが定義されている下記情報の整合性チェック
        /// ・定義されている型名と宣言変数名あるタグBitSIze
        /// ・デフォルト値の範囲
        /// </summary>
        /// <param name="ds">エラー時のエラー内容</param>
        /// <returns>true:DevTagの整合性OK / false:1つ以上のタグが整合性NG</returns>
        static public bool CheckDeviceTagsStatusInfo(out DataSet ds)
        {
            // Checks every defined tag through CommonCheckIF, not just selected ones, since no tag
            // ids are passed.
            bool ok = CommonCheckIF.CheckDeviceTagsStatusInfo(out ds);
            return ok;
        }
        #endregion DeviceTagsステータス情報チェック

        #region 選択された情報のフィールドサイズ(bit)を取得
        /// <summary>
        /// 選択された情報のフィールドサイズ(bit)を取得
        /// </summary>
        /// <param name="tagID">TAG ID</param>
        /// <param name="fieldSize">フィールドサイズ(bit)</param>
        /// <returns>true:TAG ID取得成功 / false:TAG ID取得失敗</returns>
        static public bool CheckFieldSize(ushort tagID, out ushort fieldSize)
        {
            // Delegates to CommonCheckIF.CheckFieldData. fieldSize is whatever that method sets
            // for the given tag.
            return CommonCheckIF.CheckFieldData(tagID, out fieldSize);
        }
        #endregion
    }
}
