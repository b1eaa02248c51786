/*
 * Adds, copies, edits and deletes access device rows in the device table that EditTreeFormIF
 * returns as a DataSet, and shows its dialogs and messages over the owner control. Each public
 * operation reads a fresh DataSet with GetData. It finds its target by display order or device ID,
 * among rows whose delete flag is 0, and asks EditTreeFormIF whether the change is allowed. It
 * then writes the whole DataSet back with SetData. Deletion never removes rows; it sets the delete
 * flag to 1, and the device at display order 1 is never deleted. When a device has option data in
 * AMAccessoryIF, that data is copied or removed along with the device, and a failure there undoes
 * the device change for that device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessDevice
{
    /// <summary>
    /// アクセス機器の追加、編集、削除の操作を担当するクラスです。
    /// </summary>
    public class AccessDeviceEditor
    {
        /// <summary>
        /// 表示イベントに渡すコンテナコントロールです。
        /// </summary>
        private ContainerControl m_owner;



        /// <summary>
        /// 指定された親コントロールを持つ、クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="owner"></param>
        public AccessDeviceEditor(ContainerControl owner)
        {
            // Kept as the parent for every settings dialog, confirmation and error message this
            // class shows.
            m_owner = owner;
            return;
        }



        /// <summary>
        /// アクセス機器を追加します。
        /// </summary>
        /// <param name="order"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool Add(out UInt16 order, out UInt16 id)
        {
            bool result = false;
            order = 0;
            id = 0;

            DataSet msgDs = null;
            // CheckDeviceAdd decides whether another device may be added; when it refuses, msgDs
            // carries the messages shown in the else branch, with the AddFailed text as the
            // fallback.
            bool enableAdd = EditTreeFormIF.CheckDeviceAdd(out msgDs);
            // 追加可能チェック
            if (enableAdd)
            {
                // Order 0 means every order from 1 to AccessDeviceMaxCount is taken, so no dialog
                // opens and false is returned with no message, while order reports 0.
                order = GetPreferdOrder();
                if (0 < order)
                {
                    // id stays 0 unless the user closes the settings dialog with OK.
                    result = DoAdd(order, out id);
                }
            }
            // 追加不可能
            else
            {
                string defaultMsg = Messages.AccessDeviceEditor_AddFailed;
                MessageHelper.ShowError(m_owner, msgDs, defaultMsg);
            }

            return result;

        }

        /// <summary>
        /// アクセス機器コピー追加を行います。
        /// </summary>
        /// <param name="copyOrder"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public bool AddCopy(UInt16 copyOrder,out UInt16 order)
        {
            bool result = false;
            order = 0;

            DataSet msgDs;
            // Uses the same gate as Add; order reports the free display order chosen for the copy
            // to the caller, even when the copy itself then fails.
            bool enableAdd = EditTreeFormIF.CheckDeviceAdd(out msgDs);
            // 追加可能チェック
            if (enableAdd)
            {
                order = GetPreferdOrder();
                if (0 < order)
                {
                    // copyOrder is the display order of the live device to copy from, not its
                    // device ID.
                    result = DoCopyAdd(copyOrder, order);
                }
            }
            // 追加不可能
            else
            {
                string defaultMsg = Messages.AccessDeviceEditor_AddFailed;
                MessageHelper.ShowError(m_owner, msgDs, defaultMsg);
            }

            return result;
        }

        /// <summary>
        /// 設定している機器の表示順(ODR)から登録可能な番号を取得します
        /// </summary>
        /// <returns>設定可能な表示順の番号。0の場合は設定可能な番号が無い</returns>
        private UInt16 GetPreferdOrder()
        {
            UInt16 result = 0;

            DataSet ds;
            EditTreeFormIF.GetData(out ds);

            using (DataTable tbl = ds.Tables[EditTreeFormIF.DB.DeviceTable.Name])
            {
                // 重複登録済の表示順を格納する配列
                bool[] flgs = new bool[AccessDeviceCommon.AccessDeviceMaxCount];
                // Only rows with delete flag 0 occupy an order, so an order freed by deletion is
                // reused; each order is used as an index minus one, which expects live orders to
                // lie between 1 and AccessDeviceMaxCount.
                foreach (DataRow row in tbl.Rows)
                {
                    // 削除フラグ
                    UInt16 dlt_fg = (UInt16)row[EditTreeFormIF.DB.DeviceTable.Column.Delete_Flag];
                    // 削除されていない
                    if (dlt_fg == (UInt16)0)
                    {
                        // 表示順
                        UInt16 odr = (UInt16)row[EditTreeFormIF.DB.DeviceTable.Column.Order];
                        int order = odr - 1;
                        // 登録済み
                        flgs[order] = true;
                    }
                }
                // 登録可能な番号を探す
                for (int i = 0; i < flgs.Length; ++i)
                {
                    // Example: live rows with orders 1, 2 and 4 mark flgs[0], flgs[1] and flgs[3];
                    // the first false slot is index 2, so 3 is returned.
                    if (flgs[i] == false)
                    {
                        result = (UInt16)(i + 1);
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// アクセス機器の追加処理を実行します。
        /// </summary>
        /// <param name="order"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        private bool DoAdd(UInt16 order, out UInt16 id)
        {
            bool result = false;
            id = 0;

            // The form opens in add mode with ID 0, and after OK the ID is whatever the form holds
            // at that point.
            using (AccessDeviceSettingForm form = new AccessDeviceSettingForm())
            {
                form.Order = order;
                form.ID = 0;
                form.EditAddWindow = true;

                DialogResult dialogResult = form.ShowDialogEx(m_owner);
                if (DialogResult.OK == dialogResult)
                {
                    id = form.ID;
                    result = true;
                }
            }

            return result;

        }

        /// <summary>
        /// コピー追加処理を実行します。
        /// </summary>
        /// <param name="copyOrder"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        private bool DoCopyAdd(UInt16 copyOrder, UInt16 order)
        {
            bool result = false;

            DataSet ds;
            EditTreeFormIF.GetData(out ds);
            DataTable tbl = ds.Tables[EditTreeFormIF.DB.DeviceTable.Name];
            // The filter picks the live row at copyOrder; with no match or several matches nothing
            // is copied and false is returned without a message.
            DataRow[] rsts = tbl.Select(string.Format("{0}='{1}' AND {2}='{3}'", EditTreeFormIF.DB.DeviceTable.Column.Order, copyOrder, EditTreeFormIF.DB.DeviceTable.Column.Delete_Flag, 0));
            if (1 == rsts.Length)
            {
                DataRow srcDevRow = rsts[0];
                DataSet msgDs;
                // The new device is created from the source's device ID, with the first unused
                // default name and the free order chosen by the caller.
                result = EditTreeFormIF.CopyDevice((UInt16)srcDevRow[EditTreeFormIF.DB.DeviceTable.Column.Device_ID], GetPreferredAccessDeviceName(), order,out msgDs);

                if (!result)
                {
                    // On failure the messages in msgDs are shown with no fallback text, and the
                    // method returns before any option data is touched.
                    MessageHelper.ShowError(m_owner,msgDs, (int)MessageBoxIcon.Error, string.Empty);
                    return result;
                }

                //アクセス機器にオプション設定している場合には、オプションデータをコピーする
                DataRow dstDevRow = null;
                UInt16 srcDevId = srcDevRow.Field<UInt16>(EditTreeFormIF.DB.DeviceTable.Column.Device_ID);
                UInt16 rallevikID;
                // Option data is copied only when GetRallevikID, called with TAUse.BOTH, finds an
                // ID for the source device; otherwise the result of CopyDevice stands.
                if (AMAccessoryIF.GetRallevikID(srcDevId, out rallevikID, TAUse.BOTH))
                {
                    // The DataSet is read again because the new row was added after the first
                    // read; the copy is then found by its new order.
                    EditTreeFormIF.GetData(out ds);
                    tbl = ds.Tables[EditTreeFormIF.DB.DeviceTable.Name];
                    rsts = tbl.Select(string.Format("{0}='{1}' AND {2}='{3}'",
                            EditTreeFormIF.DB.DeviceTable.Column.Order, order,
                            EditTreeFormIF.DB.DeviceTable.Column.Delete_Flag, 0));

                    // If the new row is not found exactly once, option data is not copied and the
                    // result stays true from CopyDevice.
                    if (1 == rsts.Length)
                    {
                        dstDevRow = rsts[0];
                        UInt16 dstDevId = dstDevRow.Field<UInt16>(EditTreeFormIF.DB.DeviceTable.Column.Device_ID);
                        result = DoCopyAddForRallevik(srcDevId, dstDevId);
                        if (!result)
                        {
                            // When copying option data fails, the new device gets delete flag 1
                            // and is saved, so the copy is treated like any other deleted device
                            // and false is returned.
                            dstDevRow[EditTreeFormIF.DB.DeviceTable.Column.Delete_Flag] = 1;
                            EditTreeFormIF.SetData(ds);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// オプションのコピーを行います。
        /// </summary>
        /// <param name="srcDevId">オリジナルのデバイスID</param>
        /// <param name="dstDevID">コピーしたデバイスID</param>
        /// <returns></returns>
        private bool DoCopyAddForRallevik(UInt16 srcDevId, UInt16 dstDevID)
        {
            bool result = false;
            DataSet msgDs = null;

            // msgDs starts as null so that, if CopyData leaves it null, the plain default message
            // is shown instead of a message set.
            result = AMAccessoryIF.CopyData(srcDevId, dstDevID, ref msgDs);
            if (!result)
            {
                if (msgDs != null)
                {
                    MessageHelper.ShowError(m_owner, msgDs, Messages.DefaultToolErrorMsg_0006);
                }
                else
                {
                    MessageHelper.ShowError(m_owner, Messages.DefaultToolErrorMsg_0006);
                }
            }
            return result;
        }
        /// <summary>
        /// 指定した表示順の機器を削除します。
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        public bool DeleteByOrder(UInt16 order)
        {
            bool result = false;

            DataSet ds;
            EditTreeFormIF.GetData(out ds);
            DataTable tbl = ds.Tables[EditTreeFormIF.DB.DeviceTable.Name];
            // Only a live row at the given order is accepted; with no match or several matches
            // false is returned without asking the user.
            DataRow[] rsts = tbl.Select(string.Format("{0}='{1}' AND {2}='{3}'",
                EditTreeFormIF.DB.DeviceTable.Column.Order,
                order,
                EditTreeFormIF.DB.DeviceTable.Column.Delete_Flag,
                0));
            if (1 == rsts.Length)
            {
                DataRow row = rsts[0];

                // The user is asked before DoDelete runs, and a device at order 1 is refused at
                // this step.
                bool preparation = PrepareDelete(row);
                if (preparation)
                {
                    result = DoDelete(row);
                }
            }

            return result;
        }

        /// <summary>
        /// 指定された行を削除できるかを確認を行います。
        /// </summary>
        /// <param name="blRow">物理メモリクラスから取得したDataRow</param>
        /// <returns>削除可能：true、削除不可能：false</returns>
        private bool PrepareDelete(DataRow blRow)
        {
            bool result = false;

            UInt16 ord = (UInt16)blRow[EditTreeFormIF.DB.DeviceTable.Column.Order];
            // The device at display order 1 cannot be deleted: an error set naming the device is
            // built and shown, and false is returned without any confirmation.
            if (1 == ord)
            {
                // 1行目のアクセス機器は削除不可
                string name = (string)blRow[EditTreeFormIF.DB.DeviceTable.Column.Name];

                DataSet errDs = MessageHelper.MakeErrorSet(
                                                            20833,
                                                            0,
                                                            0,
                                                            string.Empty,
                                                            name
                                                          );
                try
                {
                    string defaultMsg = string.Format(Messages.AccessDeviceEditor_CannotDelete, name);
                    MessageHelper.ShowError(m_owner, errDs, defaultMsg);
                }
                finally
                {
                    // The error set is created in this method, so it is disposed here once the
                    // message has been shown, even if showing it throws.
                    if (errDs != null)
                    {
                        errDs.Dispose();
                    }
                }
            }
            else
            {
                string name = (string)blRow[EditTreeFormIF.DB.DeviceTable.Column.Name];
                string defaultConfirm = string.Format(Messages.AccessDeviceEditor_ConfirmDelete, ord, name);
                // Cancel is the default button, so pressing Enter does not delete; only OK returns
                // true.
                DialogResult drslt = MessageHelper.ShowConfirm(
                    m_owner,
                    defaultConfirm,
                    MessageBoxButtons.OKCancel,
                    MessageBoxDefaultButton.Button2);

                if (DialogResult.OK == drslt)
                {
                    result = true;
                }
            }
            
            return result;
        }

        /// <summary>
        /// 指定行のデータを、削除状態にセットして、物理メモリクラスに保存します。
        /// </summary>
        /// <param name="blRow">物理メモリクラスから取得したDataRow</param>
        /// <returns>成功：true、失敗：false</returns>
        private bool DoDelete(DataRow blRow)
        {
            bool result = false;

            UInt16 id = (UInt16)blRow[EditTreeFormIF.DB.DeviceTable.Column.Device_ID];
            UInt16[] idAry = { id };
            DataSet msgDs;
            // CheckDeviceDelete must approve the ID before anything changes; when it refuses, its
            // messages are shown and the row is left as it was.
            bool deleted = EditTreeFormIF.CheckDeviceDelete(idAry, out msgDs);
            if (deleted)
            {
                // The row is soft-deleted and the DataSet it came from is saved, so the result at
                // this point is the result of SetData.
                blRow[EditTreeFormIF.DB.DeviceTable.Column.Delete_Flag] = 1;
                result = EditTreeFormIF.SetData(blRow.Table.DataSet);
                //もし、オプション設定してる場合、このアクセス機器と一緒に削除る
                UInt16 devId = (UInt16)blRow[EditTreeFormIF.DB.DeviceTable.Column.Device_ID];
                UInt16 rallevikId;
                // Option data is removed only after the device row has been saved as deleted.
                if (AMAccessoryIF.GetRallevikID(devId, out rallevikId, TAUse.BOTH))
                {
                    DataSet ds = new DataSet();
                    //オプションデータクリア
                    bool ret = AMAccessoryIF.RemoveData(devId, ref ds);
                    if (!ret)
                    {
                        //表示順の入れ替え、表示を元に戻す
                        blRow[EditTreeFormIF.DB.DeviceTable.Column.Delete_Flag] = 0;
                        // If removing option data fails, the delete flag goes back to 0 and is
                        // saved again, and false is returned after the removal messages are shown.
                        EditTreeFormIF.SetData(blRow.Table.DataSet);

                        result = false;
                        MessageHelper.ShowError(m_owner,ds, string.Empty);
                    }

                }
            }
            else
            {
                MessageHelper.ShowError(m_owner,msgDs, string.Empty);
            }

            return result;
        }

        /// <summary>
        /// 一括削除を行います。
        /// </summary>
        /// <returns></returns>
        public bool DeleteAll()
        {
            bool result = false;

            // Asks once for the whole batch; DoDeleteAll then runs its own permission check.
            bool preparation = PrepareDeleteAll();
            if (preparation)
            {
                result = DoDeleteAll();
            }

            return result;
        }

        /// <summary>
        /// 一括削除の前準備を行います。
        /// </summary>
        /// <returns>削除可能：true、削除不可能：false</returns>
        private bool PrepareDeleteAll()
        {
            bool result = false;

            string defaultConfirm = Messages.AccessDeviceEditor_ConfirmDeleteAll;
            // As with a single delete, Cancel is the default button, so only an explicit OK lets
            // the batch go on.
            DialogResult dsltRslt = MessageHelper.ShowConfirm(
                m_owner,
                defaultConfirm,
                MessageBoxButtons.OKCancel,
                MessageBoxDefaultButton.Button2);
            if (DialogResult.OK == dsltRslt)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// 一括削除を行います。
        /// </summary>
        /// <returns></returns>
        private bool DoDeleteAll()
        {
            bool result = false;

            DataSet ds;
            EditTreeFormIF.GetData(out ds);
            DataTable tbl = ds.Tables[EditTreeFormIF.DB.DeviceTable.Name];
            // Live rows other than order 1 are gathered keyed by order, so later loops visit them
            // in ascending order; if two live rows share an order, the one later in the table
            // replaces the earlier.
            SortedList<UInt16, DataRow> rowBuffer = new SortedList<UInt16, DataRow>();
            foreach (DataRow row in tbl.Rows)
            {
                UInt16 dlt = (UInt16)row[EditTreeFormIF.DB.DeviceTable.Column.Delete_Flag];
                if ((UInt16)0 == dlt)
                {
                    UInt16 ord = (UInt16)row[EditTreeFormIF.DB.DeviceTable.Column.Order];
                    if (1 != ord)
                    {
                        rowBuffer[ord] = row;
                    }
                }
            }
            List<UInt16> idBuffer = new List<UInt16>();
            foreach (KeyValuePair<UInt16, DataRow> item in rowBuffer)
            {
                DataRow row = item.Value;
                UInt16 id = row.Field<UInt16>(EditTreeFormIF.DB.DeviceTable.Column.Device_ID);
                idBuffer.Add(id);
            }
            // All IDs are checked in one call, so either the whole batch is approved or no row is
            // marked; with only the order 1 device live, the array is empty.
            UInt16[] deviceIDs = idBuffer.ToArray();
            DataSet msgDs;
            bool deleted = EditTreeFormIF.CheckDeviceDelete(deviceIDs, out msgDs);
            if (deleted)
            {
                foreach (KeyValuePair<UInt16, DataRow> item in rowBuffer)
                {
                    DataRow row = item.Value;
                    // Flags are changed in memory only; nothing is written until SetData runs
                    // after the loop.
                    row.SetField<UInt16>(EditTreeFormIF.DB.DeviceTable.Column.Delete_Flag, 1);
                    //オプション設定されている場合、アクセス機器と一緒に削除る
                    UInt16 devId = (UInt16)row[EditTreeFormIF.DB.DeviceTable.Column.Device_ID];
                    UInt16 rallevikId;
                    if (AMAccessoryIF.GetRallevikID(devId, out rallevikId, TAUse.BOTH))
                    {
                        DataSet rmvDs = new DataSet();
                        //オプションデータをクリア
                        bool ret = AMAccessoryIF.RemoveData(devId,ref rmvDs);
                        if (!ret)
                        {
                            //表示順の入れ替え、表示を元に戻す
                            row.SetField<UInt16>(EditTreeFormIF.DB.DeviceTable.Column.Delete_Flag, 0);
                            MessageHelper.ShowError(m_owner,rmvDs, string.Empty);
                            // The first failed option removal restores that row's flag and stops
                            // the loop. Example: with live orders 2, 3 and 5 and a failure at 3,
                            // order 2 stays deleted, 3 is live again and 5 is never visited; that
                            // mix is what gets saved below.
                            break;
                        }
                    }
                }
                // The DataSet is saved even after a break, and the result comes from SetData
                // alone.
                result = EditTreeFormIF.SetData(ds);
            }
            else
            {
                MessageHelper.ShowError(m_owner,msgDs, string.Empty);
            }

            return result;
        }

        /// <summary>
        /// 指定された表示順のアクセス機器の編集を行います。
        /// </summary>
        /// <param name="order">表示順</param>
        /// <returns></returns>
        public bool EditByOrder(UInt16 order)
        {
            bool result = false;

            DataSet ds;
            EditTreeFormIF.GetData(out ds);
            using (DataTable tbl = ds.Tables[EditTreeFormIF.DB.DeviceTable.Name])
            {
                // Only a live row at that order is edited; with no single match, false is returned
                // and no dialog is shown.
                DataRow[] rsts = tbl.Select(string.Format("{0}='{1}' AND {2}='{3}'",
                    EditTreeFormIF.DB.DeviceTable.Column.Order,
                    order,
                    EditTreeFormIF.DB.DeviceTable.Column.Delete_Flag,
                    0));
                if (1 == rsts.Length)
                {
                    DataRow row = rsts[0];

                    result = DoEdit(row);
                }
            }

            return result;
        }

        /// <summary>
        /// 指定されたデバイスIDのアクセス機器の編集を行います。
        /// </summary>
        /// <param name="id">デバイスID</param>
        /// <returns></returns>
        public bool EditByID(UInt16 id)
        {
            bool result = false;

            DataSet ds;
            EditTreeFormIF.GetData(out ds);
            using (DataTable tbl = ds.Tables[EditTreeFormIF.DB.DeviceTable.Name])
            {
                // This filter tests only the device ID, not the delete flag, so a row matches
                // whatever its flag is.
                DataRow[] rsts = tbl.Select(string.Format("{0}='{1}'",
                    EditTreeFormIF.DB.DeviceTable.Column.Device_ID,id));
                if (1 == rsts.Length)
                {
                    DataRow row = rsts[0];

                    result = DoEdit(row);
                }
            }

            return result;
        }

        /// <summary>
        /// 編集処理を実行します。
        /// </summary>
        /// <param name="blRow"></param>
        /// <returns></returns>
        private bool DoEdit(DataRow blRow)
        {
            bool result = false;

            UInt16 order = (UInt16)blRow[EditTreeFormIF.DB.DeviceTable.Column.Order];
            UInt16 id = (UInt16)blRow[EditTreeFormIF.DB.DeviceTable.Column.Device_ID];

            // Unlike DoAdd, the form gets the existing ID and is not put in add mode.
            using (AccessDeviceSettingForm form = new AccessDeviceSettingForm())
            {
                form.Order = order;
                form.ID = id;
                // Extra context is passed only when the owner sits inside a DialogForm; otherwise
                // the form opens without it.
                if (m_owner.TopLevelControl is DialogForm)
                {
                    // GetRange copies the dialog's key list into a new list, so the error entries
                    // appended below from each page control go only into this form's list.
                    DialogForm dg = (DialogForm)m_owner.TopLevelControl;
                    //GetFormKeyList。子から親の追加了し
                    form.GetFormKeyList = dg.GetFormKeyList.GetRange(0, dg.GetFormKeyList.Count);
                    // IsEditLabel is true only when the hosting dialog is the label import project
                    // selection form.
                    form.IsEditLabel = GetTopControlEditGlobalLabel(dg);

                    //親と兄弟内の子　既に取られた。。
                    foreach (var item in dg.GetPageControlList())
                    {
                        //既存エラー
                        form.GetFormKeyList.AddRange(item.GetErrorFromData());
                    }
                }

                // Only OK makes the method return true; any other dialog result returns false.
                DialogResult rslt = form.ShowDialogEx(m_owner);
                if (DialogResult.OK == rslt)
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// 次に追加される機器のアクセス機器名を取得します
        /// </summary>
        /// <returns></returns>
        internal string GetPreferredAccessDeviceName()
        {
            DataSet ds;
            // Names are read from the ACCESS_DEVICES table of DeviceListFormIF's data, while the
            // column names come from EditTreeFormIF's device table definition.
            DeviceListFormIF.GetData(out ds);

            HashSet<string> set = new HashSet<string>();
            using (DataTable tbl = ds.Tables["ACCESS_DEVICES"])
            {
                foreach (DataRow row in tbl.Rows)
                {
                    // 削除フラグ
                    UInt16 dlt_fg = (UInt16)row[EditTreeFormIF.DB.DeviceTable.Column.Delete_Flag];
                    // 削除されていない
                    if (dlt_fg == (UInt16)0)
                    {
                        // Only live devices reserve a name, so the name of a deleted device can be
                        // handed out again.
                        set.Add((string)row[EditTreeFormIF.DB.DeviceTable.Column.Name]);
                    }
                }
            }

            String name = String.Empty;
            // This tries the default name with numbers 1 up to AccessDeviceMaxCount and stops at the
            // first one not used by a live device. If every name is taken, the last candidate is
            // returned anyway.
            for (int i = 0; i < AccessDeviceCommon.AccessDeviceMaxCount; ++i)
            {
                // Example: if the names built with 1 and 2 are in use but the one built with 3 is
                // not, the loop breaks at i = 2 and returns the name built with 3.
                name = string.Format(
                    Properties.Resources.AccessDeviceSettingControl_DefaultAccessDeviceName,
                    (i + 1));
                if ( ! set.Contains(name) )
                {
                    break;
                }
            }
            return name;
        }

        /// <summary>
        /// プロジェクト選択ダイアログのフラグを取得
        /// </summary>
        /// <param name="form"></param>
        /// <returns></returns>
        private bool GetTopControlEditGlobalLabel(DialogForm form)
        {
            bool rslt = false;

            // The flag depends only on the dialog's runtime type, not on any of its state.
            if (form is LabelImport.LabelImportProjectSelectForm)
            {
                rslt = true;
            }

            return rslt;
        }

    }

}
