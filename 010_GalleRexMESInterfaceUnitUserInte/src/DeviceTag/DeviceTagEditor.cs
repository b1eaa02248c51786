/*
 * Adds, copies, edits and deletes device tags, working on the rows of the EDITTREE_TAGS table. It
 * reads that table through EditTreeFormIF.GetData and writes changes back through SetData. Rows
 * are soft-deleted by setting DLT_FG, and an order (ODR) identifies a live row. Adding and copying
 * first check with CheckDeviceTagAdd, then pick the lowest free order in 1 to 64. Copying and
 * deleting also update the add-in through AMDataAddressIF, and a failure there rolls back the
 * row's delete flag. Dialogs and error messages use the owner control given to the constructor as
 * their parent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.DeviceTag
{
    /// <summary>
    /// 機器自動編集クラスです。
    /// </summary>
    public class DeviceTagEditor
    {
        /// <summary>
        /// 親コントロール
        /// </summary>
        private ContainerControl m_owner = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="owner">親コントロール</param>
        public DeviceTagEditor(ContainerControl owner)
        {
            // Used as the parent for every dialog and message, and read for its TopLevelControl
            // when the setting form is prepared.
            m_owner = owner;
        }

        /// <summary>
        /// 新規作成
        /// </summary>
        /// <param name="order">機器順</param>
        /// <param name="id">機器タグID</param>
        /// <returns>true:正常、false:異常</returns>
        public bool Add(out UInt16 order, out UInt16 id)
        {
            // Both out values start at 0, so the caller gets 0 when the check fails or no order is
            // free.
            bool result = false;
            order = 0;
            id = 0;

            DataSet ds;
            // When the check fails, ds carries the error details shown in the message.
            bool ret = EditTreeFormIF.CheckDeviceTagAdd(out ds);
            if (ret)
            {
                // An order of 0 means all 64 orders are in use. In that case no dialog opens and
                // the method returns false without a message.
                order = GetPreferdOrder();
                if (order > 0)
                {
                    result = DoAdd(order, out id);
                }
            }
            else
            {
                string errorMessage = Messages.DeviceTagEditor_AddFailed;

                MessageHelper.ShowError(m_owner, ds, errorMessage);
            }

            return result;
        }

        /// <summary>
        /// 機器タグを複製作成する
        /// </summary>
        /// <param name="copyOrder">複製元機器順</param>
        /// <param name="order">機器順</param>
        /// <returns>true:OK, false:NG</returns>
        public bool AddCopy(UInt16 copyOrder, out UInt16 order)
        {
            bool result = false;
            order = 0;

            DataSet ds;
            bool ret = EditTreeFormIF.CheckDeviceTagAdd(out ds);
            if (ret)    // 機器設定の総数チェック
            {
                order = GetPreferdOrder();
                if (order > 0)  // 機器設定の総数チェック
                {
                    // The new copy gets the first free order, so it does not take the source's
                    // position.
                    result = DoCopyAdd(copyOrder, order);
                }
            }
            else
            {
                string errorMessage = Messages.DeviceTagEditor_AddFailed;
                MessageHelper.ShowError(m_owner, ds, errorMessage);

            }
            return result;
        }

        /// <summary>
        /// 希望順を取得する
        /// </summary>
        /// <returns>希望順。0件の場合は0を返す</returns>
        private UInt16 GetPreferdOrder()
        {
            // Stays 0 when every one of the 64 orders is taken.
            UInt16 order = 0;

            // Slot index = ODR - 1, so the ODR of a live row must lie in 1..64 for the index to be
            // in range.
            bool[] orderCheck = new bool[64];

            DataSet ds;
            EditTreeFormIF.GetData(out ds);
            using (DataTable dt = ds.Tables["EDITTREE_TAGS"])
            {
                UInt16 delFlag;
                UInt16 tmpOrder;
                int index;
                foreach (DataRow row in dt.Rows)
                {
                    delFlag = (UInt16)row["DLT_FG"];
                    // 削除されていない行を対象として検索の母集合にする
                    if (delFlag == 0)
                    {
                        tmpOrder = (UInt16)row["ODR"];
                        index = tmpOrder - 1;
                        orderCheck[index] = true;
                    }
                }

                // Returns the lowest unused order. For example, if the live orders are 1, 2 and 4,
                // slots 0, 1 and 3 are set. The first free slot is index 2, so the order is 3.
                for (int i = 0; i < orderCheck.Length; i++)
                {
                    if (!orderCheck[i])
                    {
                        order = (UInt16)(i + 1);
                        break;
                    }
                }
            }

            return order;
        }

        /// <summary>
        /// 新規作成を行う
        /// </summary>
        /// <param name="order">機器順</param>
        /// <param name="id">機器タグID。編集設定画面のメインテーブルに新規登録を行って自動連番で返却される値</param>
        /// <returns>true:正常、false:異常</returns>
        private bool DoAdd(UInt16 order, out UInt16 id)
        {
            bool result = false;
            id = 0;

            using (DeviceTagSettingForm form = new DeviceTagSettingForm())
            {
                // ID 0 and EditAddWindow put the form into new-entry mode. The new ID is read back
                // from form.ID after OK.
                form.Order = order;
                form.ID = 0;
                form.EditAddWindow = true;

                if (m_owner.TopLevelControl is Common.DialogForm)
                {
                    var dialogForm = (Common.DialogForm)m_owner.TopLevelControl;
                    // GetRange(0, Count) makes a new list, so the AddRange below does not grow the
                    // dialog's own key list.
                    form.GetFormKeyList = dialogForm.GetFormKeyList.GetRange(0, dialogForm.GetFormKeyList.Count);

                    foreach (var pageControl in dialogForm.GetPageControlList())
                    {
                        // Adds the error data from each page of the top-level dialog to the form's
                        // key list.
                        form.GetFormKeyList.AddRange(pageControl.GetErrorFromData());
                    }
                }

                DialogResult dialogResult = form.ShowDialogEx(m_owner);
                if (DialogResult.OK == dialogResult)
                {
                    // The ID is read only when the user confirms with OK. On any other result, id
                    // stays 0.
                    id = form.ID;
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// 機器タグを複製作成する
        /// </summary>
        /// <param name="copyOrder">複製元機器順</param>
        /// <param name="order">機器順</param>
        /// <returns>true:OK, false:NG</returns>
        private bool DoCopyAdd(UInt16 copyOrder, UInt16 order)
        {
            bool result = false;

            DataSet ds;

            EditTreeFormIF.GetData(out ds);
            DataTable dt = ds.Tables["EDITTREE_TAGS"];
            // Matches the source row only if it is not deleted. When zero rows or several rows
            // match, the method returns false and shows no message.
            DataRow[] rows = dt.Select(string.Format("{0}='{1}' AND {2}='{3}'",
                        "ODR", copyOrder, "DLT_FG", (UInt16)0));
            if (rows.Length == 1)
            {
                DataRow row = rows[0];

                // DBIから複製を行う
                DataSet outDs;
                // The business layer makes the copy under the first default tag name not yet in
                // use, at the new order.
                result = EditTreeFormIF.CopyDeviceTag((UInt16)row["TG_ID"], GetPreferredDeviceTagName(), order, out outDs);
                if (result == false)
                {
                    MessageHelper.ShowError(m_owner, outDs, 16, string.Empty);
                }
                else
                {
                    // The source ID is taken now, because ds and rows are replaced by the reload
                    // below.
                    UInt16 srcTagId = row.Field<UInt16>("TG_ID");

                    // '複製'機器を作成したので、BL側のデータは更新されています。
                    // BL側から再度データを取得します。
                    EditTreeFormIF.GetData(out ds);
                    dt = ds.Tables["EDITTREE_TAGS"];
                    // The new row is found by its order, which gives the tag ID that the business
                    // layer assigned to the copy.
                    rows = dt.Select(string.Format("{0}='{1}' AND {2}='{3}'",
                        "ODR", order, "DLT_FG", (UInt16)0));
                    if (rows.Length == 1)
                    {
                        row = rows[0];
                        UInt16 dstTagID = row.Field<UInt16>("TG_ID");

                        // Copies the add-in data from the source tag to the new tag. This runs
                        // only after the business-layer copy has succeeded.
                        result = this.DoCopyAddForRallevik(srcTagId, dstTagID);

                        if (result == false)
                        {
                            // If the add-in copy fails, the new row is marked deleted and saved,
                            // which undoes the business-layer copy.
                            row["DLT_FG"] = 1m;
                            EditTreeFormIF.SetData(ds);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 複写前の設定をAddinから削除し、新しいセルコピーを行う
        /// </summary>
        /// <param name="srcTagId">複製元機器ID</param>
        /// <param name="dstTagID">複製先機器ID</param>
        /// <returns>セルコピー成否(Addin)</returns>
        private bool DoCopyAddForRallevik(UInt16 srcTagId, UInt16 dstTagID)
        {
            // Addinへの時系列通知なし
            bool result = false;

            DataSet errorInfo = null;
            // errorInfo stays null unless the add-in fills it. That decides which form of the
            // message is shown.
            result = AMDataAddressIF.CopyData(srcTagId, dstTagID, ref errorInfo);
            if (result == false)    // AddinのOPD取得結果
            {
                if (errorInfo != null)
                {
                    MessageHelper.ShowError(m_owner, errorInfo, Messages.DefaultToolErrorMsg_0006);
                }
                else
                {
                    MessageHelper.ShowError(m_owner, Messages.DefaultToolErrorMsg_0006);
                }
            }

            return result;
        }

        /// <summary>
        /// 機器順で指定した行についての削除を行う
        /// </summary>
        /// <param name="order">機器順</param>
        /// <returns>true:正常、false:異常</returns>
        public bool DeleteByOrder(UInt16 order)
        {
            bool result = false;

            DataSet ds;

            EditTreeFormIF.GetData(out ds);
            DataTable dt = ds.Tables["EDITTREE_TAGS"];

            // Only a live row at the given order counts. Deleted rows may share the same ODR.
            string filter = string.Format("{0}='{1}' AND {2}='{3}'",
                "ODR", order, "DLT_FG", (UInt16)0);
            DataRow[] rows = dt.Select(filter);

            if (rows.Length == 1)
            {
                DataRow row = rows[0];

                // The user must confirm before any check or change is made.
                bool prepareDelete = PrepareDelete(row);

                if (prepareDelete)
                {
                    result = DoDelete(row);
                }
            }

            return result;
        }

        /// <summary>
        /// 削除実行前の確認処理
        /// </summary>
        /// <param name="blRow"></param>
        /// <returns>true:正常、false:中断</returns>
        private bool PrepareDelete(DataRow blRow)
        {
            bool result = false;

            UInt16 order = (UInt16)blRow["ODR"];
            string tagName = (string)blRow["TG_NM"];
            string confirmMessage = string.Format(Messages.DeviceTagEditor_ConfirmDelete,
                order, tagName);

            // Button2, which is Cancel, is the default, so pressing Enter does not delete.
            DialogResult dlgResult = MessageHelper.ShowConfirm(m_owner, confirmMessage,
                MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);

            if (DialogResult.OK == dlgResult)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// 削除を実行する
        /// </summary>
        /// <param name="blRow"></param>
        /// <returns>true:正常、false:異常</returns>
        private bool DoDelete(DataRow blRow)
        {
            bool result = false;

            UInt16 tagID = (UInt16)blRow["TG_ID"];
            UInt16[] tagIDList = new UInt16[] { tagID };

            // DBIをチェック
            DataSet outDs;
            // The business layer checks first whether the tag can be deleted. If not, nothing is
            // changed.
            bool indResult = EditTreeFormIF.CheckDeviceTagDelete(tagIDList, out outDs);
            if (indResult)
            {
                // 管理情報を削除
                blRow["DLT_FG"] = 1m;
                result = EditTreeFormIF.SetData(blRow.Table.DataSet);
                // Addinに対して'削除'の時系列通知を送る
                DataSet timeSeriesInfo = new DataSet();
                bool removeTagDataResult = AMDataAddressIF.RemoveTagData(tagID, ref timeSeriesInfo);
                if (!removeTagDataResult)
                {
                    // When the add-in rejects the removal, the flag is cleared and saved again,
                    // and the method returns false even though the first save succeeded.
                    blRow["DLT_FG"] = 0m;
                    EditTreeFormIF.SetData(blRow.Table.DataSet);
                    result = false;

                    MessageHelper.ShowError(m_owner, timeSeriesInfo, string.Empty);
                }
            }
            else
            {
                // エラーは再掲のエラーの形式にして、メッセージを表示します
                MessageHelper.ShowError(m_owner, outDs, string.Empty);
            }

            return result;
        }

        /// <summary>
        /// 削除対象が存在する全ての行について削除を行う
        /// </summary>
        /// <returns>true:正常、false:異常</returns>
        public bool DeleteAll()
        {
            bool result = false;

            bool prepareDelete = PrepareDeleteAll();

            if (prepareDelete)
            {
                result = DoDeleteAll();
            }

            return result;
        }

        /// <summary>
        /// 全削除実行前の確認処理
        /// </summary>
        /// <returns>true:正常、false:中断</returns>
        private bool PrepareDeleteAll()
        {
            bool result = false;

            string confirmMessage = Messages.DeviceTagEditor_ConfirmDeleteAll;

            DialogResult dlgResult = MessageHelper.ShowConfirm(m_owner, confirmMessage,
                MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);


            if (DialogResult.OK == dlgResult)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// 全削除を実行する
        /// </summary>
        /// <returns>true:正常、false:異常</returns>
        private bool DoDeleteAll()
        {
            bool result = false;

            DataSet ds;

            EditTreeFormIF.GetData(out ds);
            DataTable dt = ds.Tables["EDITTREE_TAGS"];

            // 削除されていない行を対象として検索の母集合にする
            SortedList<UInt16, DataRow> searchedTag = new SortedList<UInt16, DataRow>();
            UInt16 delFlag;
            UInt16 tmpOrder;
            foreach (DataRow row in dt.Rows)
            {
                delFlag = (UInt16)row["DLT_FG"];
                // 削除されていない行を対象として検索の母集合にする
                if (delFlag == 0)
                {
                    tmpOrder = (UInt16)row["ODR"];
                    searchedTag[tmpOrder] = row;
                }
            }

            // BLにあるのでDBIチェック
            List<UInt16> tagIDList = new List<UInt16>();
            foreach (KeyValuePair<UInt16, DataRow> pair in searchedTag)
            {
                DataRow row = pair.Value;
                UInt16 tagID = row.Field<UInt16>("TG_ID");
                tagIDList.Add(tagID);
            }

            UInt16[] array = tagIDList.ToArray();
            DataSet outDs;
            // All live tags are checked in one call. If none is vetoed, the loop below runs. If
            // the table has no live rows, the array is empty.
            bool indResult = EditTreeFormIF.CheckDeviceTagDelete(array, out outDs);
            if (indResult)
            {
                foreach (KeyValuePair<UInt16, DataRow> pair in searchedTag)
                {
                    DataRow row = pair.Value;

                    // 管理情報を削除
                    row.SetField<UInt16>("DLT_FG", (UInt16)1);

                    // Addinに対して'削除'の(ツリー展開上の)時系列通知を送る
                    UInt16 tagId = row.Field<UInt16>("TG_ID");
                    DataSet timeSeriesInfo = new DataSet();
                    bool removeResult = AMDataAddressIF.RemoveTagData(tagId, ref timeSeriesInfo);
                    if (!removeResult)
                    {
                        // Only the failing row is restored. Rows handled earlier stay deleted, and
                        // the break skips the rest.
                        row.SetField<UInt16>("DLT_FG", (UInt16)0);
                        // エラーになった場合、そこで処理を中断する
                        MessageHelper.ShowError(m_owner, timeSeriesInfo, string.Empty);
                        break;
                    }
                }
                // 削除したものでもDBに反映しています
                result = EditTreeFormIF.SetData(ds);
            }
            else
            {
                // エラーは再掲のエラーの形式にして、メッセージを表示します
                MessageHelper.ShowError(m_owner, outDs, string.Empty);
            }

            return result;
        }

        /// <summary>
        /// 機器順で指定した行についての編集を行う
        /// </summary>
        /// <param name="order">機器順</param>
        /// <returns>true:正常、false:異常</returns>
        public bool EditByOrder(UInt16 order)
        {
            bool result = false;

            DataSet ds;

            EditTreeFormIF.GetData(out ds);
            using (DataTable dt = ds.Tables["EDITTREE_TAGS"])
            {
                // Matches only a live row at the given order.
                string filter = string.Format("{0}='{1}' AND {2}='{3}'",
                    "ODR", order, "DLT_FG", (UInt16)0);
                DataRow[] rows = dt.Select(filter);

                if (rows.Length == 1)
                {
                    DataRow row = rows[0];
                    result = DoEdit(row);
                }
            }

            return result;
        }

        /// <summary>
        /// 機器タグIDで指定した行についての編集を行う
        /// </summary>
        /// <param name="id">機器タグID</param>
        /// <returns>true:正常、false:異常</returns>
        public bool EditByID(UInt16 id)
        {
            bool result = false;

            DataSet ds;

            EditTreeFormIF.GetData(out ds);
            using (DataTable dt = ds.Tables["EDITTREE_TAGS"])
            {
                // Filters on the ID alone, without DLT_FG, so a deleted row with that ID also
                // matches.
                string filter = string.Format("{0}='{1}'",
                    "TG_ID", id);
                DataRow[] rows = dt.Select(filter);

                if (rows.Length == 1)
                {
                    DataRow row = rows[0];
                    result = DoEdit(row);
                }
            }

            return result;
        }

        /// <summary>
        /// 編集を実行する
        /// </summary>
        /// <param name="blRow"></param>
        /// <returns>true:正常、false:異常</returns>
        private bool DoEdit(DataRow blRow)
        {
            bool result = false;

            UInt16 order = (UInt16)blRow["ODR"];
            UInt16 tagID = (UInt16)blRow["TG_ID"];

            using (DeviceTagSettingForm form = new DeviceTagSettingForm())
            {
                form.Order = order;
                // No EditAddWindow is set here, unlike DoAdd, so the form opens the existing tag
                // given by order and ID.
                form.ID = tagID;

                if (m_owner.TopLevelControl is Common.DialogForm)
                {
                    var dialogForm = (Common.DialogForm)m_owner.TopLevelControl;
                    form.GetFormKeyList = dialogForm.GetFormKeyList.GetRange(0, dialogForm.GetFormKeyList.Count);

                    foreach (var pageControl in dialogForm.GetPageControlList())
                    {
                        form.GetFormKeyList.AddRange(pageControl.GetErrorFromData());
                    }
                }

                DialogResult dialogResult = form.ShowDialogEx(m_owner);
                if (DialogResult.OK == dialogResult)
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// 既定の編集設定画面（ダイアログBox）左下に表示される機器タグ名のデフォルト値を取得する。
        /// </summary>
        /// <returns>デフォルトの機器タグ名</returns>
        internal String GetPreferredDeviceTagName()
        {
            // 編集設定でまだ保存しておらず、かつ削除もされていない機器タグ名と
            // 機器設定のDBにすでに取得してある機器タグ名が被るのも避けたいと思い、
            // Deviceの機器タグリストにあるものも含めて使用しています。
            DataSet ds;
            // Reads names from the device tag list table instead of the edit tree, skipping
            // deleted rows.
            DeviceTagListFormIF.GetData(out ds);
            HashSet<string> tagNames = new HashSet<string>();
            using (DataTable dt = ds.Tables["DEVICE_TAGS_LIST"])
            {
                UInt16 delFlag;
                foreach (DataRow row in dt.Rows)
                {
                    delFlag = (UInt16)row["DLT_FG"];
                    // 削除されていない行を対象として検索の母集合にする
                    if (delFlag == 0)
                    {
                        tagNames.Add((string)row["TG_NM"]);
                    }
                }
            }

            string tagName = string.Empty;
            // Tries the numbers 1 to 64 in the resource format and keeps the first name not found
            // in tagNames. For example, if the names for 1 and 2 are taken, the name for 3 is
            // returned. If all are taken, the loop ends with the name for 64.
            for (int i = 0; i < 64; i++)
            {
                tagName = string.Format(Resources.DeviceTagSettingControl_DefaultDeviceTagName, i + 1);

                if (!tagNames.Contains(tagName))
                {
                    break;
                }
            }

            return tagName;
        }
    }
}
