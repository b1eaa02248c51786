/*
 * Creates, copies, edits and deletes access servers in the edit-tree data, with the dialogs and
 * messages each step needs. Every operation first calls EditTreeFormIF.GetData to get the working
 * DataSet and finds rows in its EDITTREE_SERVERS table by ODR or SRV_ID, counting only rows whose
 * DLT_FG is 0. Adding picks the lowest free order from 1 to 16, then opens AccessServerSettingForm
 * or calls CopyServer with a generated name. Deleting sets DLT_FG to 1 and writes the DataSet back
 * with SetData after CheckServerDelete passes. Every dialog and error message is parented to the
 * owner passed to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.CommonLayer;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessTable;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessServer
{
    /// <summary>
    /// アクセスサーバ編集
    /// </summary>
    public class AccessServerEditor
    {
        /// <summary>
        /// Parent for every dialog and message box shown here; its TopLevelControl also decides
        /// whether the settings form gets key lists and a fixed server type.
        /// </summary>
        private ContainerControl m_owner;

        /// <summary>
        /// インスタンスを生成する
        /// </summary>
        /// <param name="owner">オーナー</param>
        public AccessServerEditor(ContainerControl owner)
        {
            m_owner = owner;
        }

        /// <summary>
        /// アクセスサーバの新規登録を行う
        /// </summary>
        /// <param name="order">順番（登録後は登録した順番）</param>
        /// <param name="id">ID（登録後は登録したアクセスサーバのID）</param>
        /// <returns>登録したらtrue</returns>
        public bool Add(out UInt16 order, out UInt16 id)
        {
            // Both out values start at 0 so callers see 0 when the business-layer check fails;
            // after that check passes, order keeps the chosen slot even when the dialog is
            // cancelled and false is returned.
            bool result = false;
            order = 0;
            id = 0;

            DataSet blErrorSet;
            // The business layer decides first whether another server may be added; on refusal its
            // error set is shown together with the add-failed text.
            bool blResult = GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.EditTreeFormIF.CheckServerAdd(out blErrorSet);
            if (blResult)
            {
                order = GetPreferdOrder();
                // An order of 0 means all sixteen slots are taken, so the method returns false
                // without opening a dialog or showing a message.
                if (0 < order)
                {
                    result = DoAdd(order, out id);
                }
            }
            else
            {
                string message = Messages.AccessServerEditor_AddFailed;
                MessageHelper.ShowError(m_owner, blErrorSet, message);
            }
            return result;
        }

        /// <summary>
        /// アクセスサーバのコピー新規登録を行う
        /// </summary>
        /// <param name="copyOrder">コピーするアクセスサーバの順番</param>
        /// <param name="order">順番（登録後は登録した順番）</param>
        /// <returns>登録したらtrue</returns>
        public bool AddCopy(UInt16 copyOrder, out UInt16 order)
        {
            bool result = false;
            order = 0;
            DataSet blErrorSet;
            bool blResult = GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.EditTreeFormIF.CheckServerAdd(out blErrorSet);
            if (blResult)
            {
                // The copy receives the first free order, the same rule Add uses; the source
                // server keeps its own order.
                order = GetPreferdOrder();
                if (0 < order)
                {
                    // When the source order has no single live row, DoCopyAdd returns false
                    // without a message.
                    result = DoCopyAdd(copyOrder, order);
                }
            }
            else
            {
                string message = Messages.AccessServerEditor_AddFailed;
                MessageHelper.ShowError(m_owner, blErrorSet, message);
            }
            return result;        
        }

        /// <summary>
        /// 空いている優先の順番を返す
        /// </summary>
        /// <returns>空いている順番（0の場合空いているものが無い）</returns>
        private UInt16 GetPreferdOrder()
        {
            // Stays 0 when no slot from 1 to 16 is free, which the callers treat as no room to
            // add.
            UInt16 order = 0;

            DataSet blDataSet;
            // 編集対象取得
            GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.EditTreeFormIF.GetData(out blDataSet);
            // The table comes from the DataSet returned by GetData, and only live rows (DLT_FG 0)
            // mark a slot as used.
            using (DataTable blTable = blDataSet.Tables["EDITTREE_SERVERS"])
            {
                // 空きがあるか調べるための配列（添字0が順番1に対応する。真ならば対応する順番が存在する。）
                bool[] orders = new bool[16];
                foreach (DataRow blRow in blTable.Rows)
                {
                    UInt16 blDeleteFlag = (UInt16)blRow["DLT_FG"];
                    if (0 == blDeleteFlag)
                    {
                        UInt16 blOrder = (UInt16)blRow["ODR"];
                        // Orders are 1-based and the array is 0-based, so order 1 maps to index 0;
                        // a live row must carry an ODR from 1 to 16 to fall inside the array.
                        int index = blOrder - 1;
                        orders[index] = true;
                    }
                }

                // 空いている優先順の取得
                for (int i = 0; i < orders.Length; i++)
                {
                    if (!orders[i])
                    {
                        // Returns the lowest free order: with live rows at orders 1, 2 and 4,
                        // index 2 is the first false entry and the result is 3.
                        order = (UInt16)(i + 1);
                        break;
                    }
                }
            }
            return order;
        }

        /// <summary>
        /// 登録を行う
        /// </summary>
        /// <param name="order">優先順</param>
        /// <param name="id">ID</param>
        /// <returns>登録したらtrue</returns>
        private bool DoAdd(UInt16 order, out UInt16 id)
        {
            bool result = false;
            id = 0;
            // A new server is shown with ID 0; the ID read back after OK becomes the Add caller's
            // out id.
            using (AccessServerSettingForm form = new AccessServerSettingForm())
            {
                form.Order = order;
                form.ID = 0;
                form.GetInfo = true;

                // オーナーがDialogFormならば、接続先のチェックに必要な情報を渡す
                if (m_owner.TopLevelControl is DialogForm)
                {
                    // The owner's key list is copied with GetRange, so the page errors appended
                    // below extend only the form's list and leave the owner's list unchanged.
                    DialogForm dialog = (DialogForm)m_owner.TopLevelControl;
                    // キーリスト（ページ）
                    form.GetFormKeyList = dialog.GetFormKeyList.GetRange(0, dialog.GetFormKeyList.Count);

                    // サーバタイプの初期値が自身で持つサーバを使用する設定なので、最初はfalse
                    form.IsProcedure = false;

                    // サーバタイプ
                    UInt16 serverType = GetTopControlServerType(dialog);
                    // Only an access table settings form (type 1) or an action settings form (type
                    // 2) fixes the server type; for any other DialogForm the form's own default
                    // type and IsProcedure false are kept.
                    if (0 != serverType)
                    {
                        form.ServerType = serverType;
                        form.IsProcedure = IsTopControlProcedureType(dialog);

                        // サーバタイプ、手順のコントロールを触れなくする
                        form.EditAddWindow = true;
                    }

                    // キーリスト（コントロール）
                    // キー項目のコントロールが入っているページを取得する
                    List<PageControl> pageList = dialog.GetPageControlList();
                    // Each page checks its data area first, and the key items it reports are added
                    // to the list the settings form checks connections against.
                    foreach (PageControl page in pageList)
                    {
                        // キー項目のチェック前に、データ領域のチェックを実施して、
                        // チェックの対象となるキー項目の抽出も行う
                        form.GetFormKeyList.AddRange(page.GetErrorFromData());
                    }
                }
                // Success depends only on the dialog closing with OK; any other result returns
                // false and leaves id at 0.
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
        /// コピー登録を行う
        /// </summary>
        /// <param name="copyOrder">コピーするアクセスサーバの順番</param>
        /// <param name="order">優先順</param>
        /// <returns>登録したらtrue</returns>
        private bool DoCopyAdd(UInt16 copyOrder, UInt16 order)
        {
            bool result = false;

            DataSet blDataSet;
            // 編集対象取得
            GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.EditTreeFormIF.GetData(out blDataSet);

            // 指定した順番のデータをコピー
            DataTable blTable = blDataSet.Tables["EDITTREE_SERVERS"];
            // The filter becomes, for copyOrder 3, "ODR='3' AND DLT_FG='0'", so only a live server
            // at that order qualifies.
            DataRow[] blTargetRows = blTable.Select(string.Format("{0}='{1}' AND {2}='{3}'", "ODR", copyOrder, "DLT_FG", (UInt16)0));

            // 指定した順番のデータが見つからなかった場合も失敗
            if (1 == blTargetRows.Length)
            {
                // Exactly one match is required; no match or several matches both leave result
                // false with no message.
                DataRow blTargetRow = blTargetRows[0];
                DataSet blErrorSet;
                // CopyServer gets the source SRV_ID, a default name not used by any live server in
                // the server list, and the free order found by AddCopy.
                result = GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.EditTreeFormIF.CopyServer((UInt16)blTargetRow["SRV_ID"], GetPreferredAccessServerName(), order, out blErrorSet);
                if (!result)
                {
                    // On failure the business-layer error set is shown with no extra message text.
                    MessageHelper.ShowError(this.m_owner, blErrorSet, 16, string.Empty);
                }
            }

            return result;
        }

        /// <summary>
        /// 順番を指定してアクセスサーバの削除を行う
        /// </summary>
        /// <param name="order">順番</param>
        /// <returns>削除したらtrue</returns>
        public bool DeleteByOrder(UInt16 order)
        {
            bool result = false;

            DataSet blDataSet;
            // 編集対象取得
            GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.EditTreeFormIF.GetData(out blDataSet);

            DataTable blTable = blDataSet.Tables["EDITTREE_SERVERS"];
            // Same live-row filter as the copy lookup, here for the order being deleted.
            DataRow[] blTargetRows = blTable.Select(string.Format("{0}='{1}' AND {2}='{3}'", "ODR", order, "DLT_FG", (UInt16)0));

            // 指定した順番のデータが見つからなかった場合は失敗
            if (1 == blTargetRows.Length)
            {
                DataRow blTargetRow = blTargetRows[0];
                // Deletion goes ahead only when the user confirms and the business-layer check
                // then succeeds; a cancel returns false without touching the row.
                bool blResult = PrepareDelete(blTargetRow);
                if (blResult)
                {
                    result = DoDelete(blTargetRow);
                }
            }

            return result;
        }

        /// <summary>
        /// IDを指定してアクセスサーバの削除を行う
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>削除したらtrue</returns>
        public bool DeleteByID(UInt16 id)
        {
            bool result = false;

            DataSet blDataSet;
            // 編集対象取得
            GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.EditTreeFormIF.GetData(out blDataSet);

            DataTable blTable = blDataSet.Tables["EDITTREE_SERVERS"];
            // Same flow as DeleteByOrder but matched on SRV_ID; deleted rows are excluded by the
            // DLT_FG filter.
            DataRow[] blTargetRows = blTable.Select(string.Format("{0}='{1}' AND {2}='{3}'", "SRV_ID", id, "DLT_FG", (UInt16)0));

            // 指定IDのデータが見つからなかった場合は失敗
            if (1 == blTargetRows.Length)
            {
                DataRow blTargetRow = blTargetRows[0];
                bool blResult = PrepareDelete(blTargetRow);
                if (blResult)
                {
                    result = DoDelete(blTargetRow);
                }
            }

            return result;
        }

        /// <summary>
        /// 削除の前処理を行う
        /// </summary>
        /// <param name="blRow">アクセスサーバデータ</param>
        /// <returns>前処理の結果（成功したならtrue）</returns>
        private bool PrepareDelete(DataRow blRow)
        {
            bool result = false;
            // Order and name are read from the row so the confirmation text shows the server being
            // removed.
            UInt16 order = (UInt16)blRow["ODR"];
            string name = (string)blRow["SRV_NM"];

            // 削除確認用のメッセージボックスに表示する文字列を作成する
            string text = string.Format(Messages.AccessServerEditor_ConfirmDelete, order, name);
            // 確認用のメッセージボックスを表示する
            DialogResult msgBoxResult = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowConfirm(
                                             m_owner, text, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);

            // OKが押されたらtrue
            if (DialogResult.OK == msgBoxResult)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// 削除のDO処理を行う
        /// </summary>
        /// <param name="blRow">アクセスサーバデータ</param>
        /// <returns>DO処理の結果（成功したならtrue）</returns>
        private bool DoDelete(DataRow blRow)
        {
            bool result = false;

            // CheckServerDelete takes an array so that single and bulk deletes share one check;
            // here it holds one ID.
            UInt16 id = (UInt16)blRow["SRV_ID"];
            UInt16[] idArray = new UInt16[] { id };

            DataSet blErrorSet;
            bool blResult = GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.EditTreeFormIF.CheckServerDelete(idArray, out blErrorSet);
            if (blResult)
            {
                // The row is marked deleted rather than removed, which keeps it out of every later
                // DLT_FG-filtered lookup in this class.
                blRow["DLT_FG"] = 1m;
                // The whole DataSet holding the row is written back, and the return value of
                // SetData becomes the result.
                result = GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.EditTreeFormIF.SetData(blRow.Table.DataSet);
            }
            else
            {
                MessageHelper.ShowError(m_owner, blErrorSet, string.Empty);
            }

            return result;
        }

        /// <summary>
        /// アクセスサーバの全削除を行う
        /// </summary>
        /// <returns>削除したらtrue</returns>
        public bool DeleteAll()
        {
            bool result = false;
            // The bulk confirmation comes before any data is read, so a cancel leaves the data
            // untouched.
            bool blResult = PrepareDeleteAll();
            if (blResult)
            {
                result = DoDeleteAll();
            }
            return result;
        }

        /// <summary>
        /// 削除の前処理を行う
        /// </summary>
        /// <returns>前処理の結果（成功したならtrue）</returns>
        private bool PrepareDeleteAll()
        {
            bool result = false;

            // 削除確認用のメッセージボックスに表示する文字列を作成する
            string text = Messages.AccessServerEditor_ConfirmDeleteAll;
            // 確認用のメッセージボックスを表示する
            DialogResult msgBoxResult = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowConfirm(
                                             m_owner, text, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);

            // OKが押されたらtrue
            if (DialogResult.OK == msgBoxResult)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// 削除のDO処理を行う
        /// </summary>
        /// <returns>DO処理の結果（成功したならtrue）</returns>
        private bool DoDeleteAll()
        {
            bool result = false;

            DataSet blDataSet;
            // 編集対象取得
            GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.EditTreeFormIF.GetData(out blDataSet);

            DataTable blTable = blDataSet.Tables["EDITTREE_SERVERS"];

            // 順に並んだ行(この処理で未削除のもの)
            SortedList<UInt16, DataRow> orderedData = new SortedList<UInt16, DataRow>();
            // Gathers only live rows keyed by ODR; a later row with the same order replaces the
            // earlier one in the sorted list.
            foreach (DataRow blRow in blTable.Rows)
            {
                UInt16 blDeleteFlag = (UInt16)blRow["DLT_FG"];
                if (0 == blDeleteFlag)
                {
                    UInt16 order = (UInt16)blRow["ODR"];
                    orderedData[order] = blRow;
                }
            }

            // 結果判定（上流サーバ削除で一斉に実施）のため、先にIDを用意して削除確認
            List<UInt16> idList = new List<UInt16>();
            // IDs are collected in ascending order and checked in one call, so either every live
            // server is flagged or none is.
            foreach (KeyValuePair<UInt16, DataRow> pair in orderedData)
            {
                DataRow blRow = pair.Value;
                UInt16 id = blRow.Field<UInt16>("SRV_ID"); 
                idList.Add(id);
            }
            UInt16[] array = idList.ToArray();

            DataSet blErrorSet;
            // When no live rows exist, the check receives an empty array; the flags and SetData
            // depend only on its result.
            bool blResult = GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.EditTreeFormIF.CheckServerDelete(array, out blErrorSet);
            if (blResult)
            {
                foreach (KeyValuePair<UInt16, DataRow> pair in orderedData)
                {
                    DataRow blRow = pair.Value;
                    // Sets the flag as UInt16 1 through SetField, matching the UInt16 casts used
                    // when DLT_FG is read.
                    blRow.SetField<UInt16>("DLT_FG", 1);
                }

                // Flags are changed only in the DataSet from GetData; SetData writes them back in
                // one call.
                result = GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.EditTreeFormIF.SetData(blDataSet);
            }
            else
            {
                MessageHelper.ShowError(m_owner, blErrorSet, string.Empty);
            }

            return result;
        }

        /// <summary>
        /// 順番を指定してアクセスサーバの編集を行う
        /// </summary>
        /// <param name="order">順番</param>
        /// <returns>編集したらtrue</returns>
        public bool EditByOrder(UInt16 order)
        {
            bool result = false;

            DataSet blDataSet;
            // 編集対象取得
            GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.EditTreeFormIF.GetData(out blDataSet);
            using (DataTable table = blDataSet.Tables["EDITTREE_SERVERS"])
            {
                // Only a single live row at this order is edited; zero or several matches return
                // false without opening the dialog.
                DataRow[] blRows = table.Select(string.Format("{0}='{1}' AND {2}='{3}'", "ODR", order, "DLT_FG", (UInt16)0));
                // 指定した順番のデータが見つからなかった場合も編集失敗
                if (1 == blRows.Length)
                {
                    DataRow blRow = blRows[0];
                    // DoEdit reads order and ID from the row and passes them to the settings form.
                    result = DoEdit(blRow);
                }
            }
            return result;
        }

        /// <summary>
        /// IDを指定してアクセスサーバの編集を行う
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>編集したらtrue</returns>
        public bool EditByID(UInt16 id)
        {
            bool result = false;

            DataSet blDataSet;
            // 編集対象取得
            GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.EditTreeFormIF.GetData(out blDataSet);
            using (DataTable table = blDataSet.Tables["EDITTREE_SERVERS"])
            {
                // This lookup matches on SRV_ID alone, with no DLT_FG condition, and still needs
                // exactly one row to open the editor.
                DataRow[] blRows = table.Select(string.Format("{0}='{1}'", "SRV_ID", id));
                if (1 == blRows.Length)
                {
                    DataRow blRow = blRows[0];
                    result = DoEdit(blRow);
                }
            }
            return result;
        }

        /// <summary>
        /// 編集を行う
        /// </summary>
        /// <param name="blRow">アクセスサーバデータ</param>
        /// <returns>編集したらtrue</returns>
        private bool DoEdit(DataRow blRow)
        {
            bool result = false;
            // Existing order and ID are passed to the form, unlike Add, which passes ID 0.
            UInt16 order = (UInt16)blRow["ODR"];
            UInt16 id = (UInt16)blRow["SRV_ID"];
            using (AccessServerSettingForm form = new AccessServerSettingForm())
            {
                form.Order = order;
                form.ID = id;

                // オーナーがDialogFormならば、接続先のチェックに必要な情報を渡す
                if (m_owner.TopLevelControl is DialogForm)
                {
                    // Same owner-dependent setup as DoAdd: copied key list, fixed server type for
                    // the two known forms, and the page data-area checks.
                    DialogForm dialog = (DialogForm)m_owner.TopLevelControl;
                    // キーリスト（ページ）
                    form.GetFormKeyList = dialog.GetFormKeyList.GetRange(0, dialog.GetFormKeyList.Count);

                    // サーバタイプの初期値が自身で持つサーバを使用する設定なので、最初はfalse
                    form.IsProcedure = false;

                    // サーバタイプ
                    UInt16 serverType = GetTopControlServerType(dialog);
                    if (0 != serverType)
                    {
                        form.ServerType = serverType;
                        form.IsProcedure = IsTopControlProcedureType(dialog);

                        // サーバタイプ、手順のコントロールを触れなくする
                        form.EditAddWindow = true;
                    }

                    // キーリスト（コントロール）
                    // キー項目のコントロールが入っているページを取得する
                    List<PageControl> pageList = dialog.GetPageControlList();
                    foreach (PageControl page in pageList)
                    {
                        // キー項目のチェック前に、データ領域のチェックを実施して、
                        // チェックの対象となるキー項目の抽出も行う
                        form.GetFormKeyList.AddRange(page.GetErrorFromData());
                    }
                }
                // Editing counts as done only when the dialog closes with OK; this method writes
                // no data itself.
                DialogResult dialogResult = form.ShowDialogEx(m_owner);
                if (DialogResult.OK == dialogResult)
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// オーナーページのサーバタイプを返す
        /// </summary>
        /// <param name="form">オーナーページ</param>
        /// <returns>
        /// 0   ：サーバタイプが無い場合
        /// 1   ：アクセステーブル設定画面
        /// 2   ：アクション設定画面
        /// </returns>
        private UInt16 GetTopControlServerType(DialogForm form)
        {
            // The return value feeds form.ServerType; 0 tells the caller to keep the form's own
            // server selection.
            UInt16 serverType = 0;
            // アクセステーブル設定画面
            if (form is AccessTableSettingForm)
            {
                serverType = 1;
            }
            // アクション設定画面
            else if (form is ActionExternalComForm)
            {
                serverType = 2;
            }

            return serverType;
        }

        /// <summary>
        /// オーナーページの手順かどうかを返す
        /// </summary>
        /// <param name="form">オーナーページ</param>
        /// <returns>手順ならtrue、そうでないならfalse</returns>
        private bool IsTopControlProcedureType(DialogForm form)
        {
            bool result = false;
            // アクセステーブル設定画面
            if (form is AccessTableSettingForm)
            {
                AccessTableSettingForm accessTableForm = (AccessTableSettingForm)form;
                // An access table type of 2 makes IsProcedure true; every other type and every
                // other form returns false.
                if (2 == accessTableForm.AccessTableType)
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// 優先な名前を返す
        /// </summary>
        /// <returns>登録されていないアクセスサーバ名</returns>
        internal string GetPreferredAccessServerName()
        {
            DataSet blDataSet;
            // 編集対象取得
            GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.ServerListFormIF.GetData(out blDataSet);

            // Collects the names of live servers from the server list data, read through
            // ServerListFormIF rather than the edit-tree data.
            HashSet<string> nameSet = new HashSet<string>();
            // 文字列リストの取得
            using(DataTable blTable = blDataSet.Tables["SERVERS_LIST"])
            {
                foreach (DataRow blRow in blTable.Rows)
                {
                    UInt16 blDeleteFlag = (UInt16)blRow["DLT_FG"];
                    if (0 == blDeleteFlag)
                    {
                        nameSet.Add((string)blRow["SRV_NM"]);
                    }
                }
            }

            // 空いている名前の取得
            string name = string.Empty;
            // Tries the numbered default names 1 to 16 from the resource format and stops at the
            // first unused one; with names 1 and 2 in use it returns the third.
            for (int i = 0; i < 16; i++)
            {
                name = string.Format(Resources.AccessServerSettingControl_DefaultAccessServerName, i + 1);
                if (!nameSet.Contains(name))
                {
                    break;
                }
            }    
            // If all sixteen candidates are taken, the loop ends without a break and the sixteenth
            // candidate is returned.
            return name;
        }
    }
}
