/*
 * Adds, copies, deletes, deletes all of, and edits access tables. It reads the
 * EDITTREE_ACCESS_TABLES table through EditTreeFormIF and asks the user through
 * AccessTableSettingForm or confirmation boxes. Rows are found by their ODR processing order or
 * their TBL_ID, and a row counts as live only while its DLT_FG is 0. Adding, copying and deleting
 * first pass an EditTreeFormIF check, and any failure is shown through MessageHelper. A new entry
 * takes the lowest free order from 1 to 64; a copy also takes the first unused default table name.
 * The owner passed to the constructor is the parent of every dialog and message box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessTable
{
    /// <summary>
    /// アクセステーブルの編集を支援する
    /// </summary>
    public class AccessTableEditor
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="owner">親コンテナコントロール</param>
        public AccessTableEditor(ContainerControl owner)
        {
            // The owner is kept for parenting the dialogs and message boxes. Its top-level control
            // is also checked for a DialogForm, whose key list and page errors are passed on to
            // the setting form.
            m_owner = owner;
        }

        #endregion

        #region プライベートメンバ変数
        private ContainerControl m_owner;
        #endregion

        /// <summary>
        /// 新規にアクセステーブルを編集する。
        /// </summary>
        /// <param name="order">新規に追加したアクセステーブルの処理順</param>
        /// <param name="id">新規に追加したアクセステーブルのID</param>
        /// <returns>処理結果</returns>
        public bool Add(out UInt16 order, out UInt16 id)
        {
            // The outputs start at 0, so a caller gets order 0 and id 0 whenever the check fails,
            // no order is free, or the dialog is cancelled.
            bool ret = false;
            order = 0;
            id = 0;

            //追加前チェック
            DataSet errData;
            bool blOk = EditTreeFormIF.CheckTableAdd(out errData);
            if (blOk)
            {
                // 新規処理順を取得
                order = GetPreferdOrder();
                // An order of 0 means all 64 orders are in use. In that case no dialog opens and
                // false is returned.
                if (order > 0)
                {
                    // 新規登録
                    ret = DoAdd(order, out id);
                }
            }
            else // チェックNG
            {
                //エラー表示
                string title = Messages.AccessTableEditor_AddFailed;
                // The error data returned by CheckTableAdd is shown under the add-failed title,
                // and nothing is registered.
                MessageHelper.ShowError(m_owner, errData, title);
            }

            return ret;
        }

        /// <summary>
        /// コピーし、新規追加する
        /// </summary>
        /// <param name="copyOrder">コピー元処理順</param>
        /// <param name="order">新規処理順</param>
        /// <returns>処理結果</returns>
        public bool AddCopy(UInt16 copyOrder, out UInt16 order)
        {
            bool ret = false;
            order = 0;

            // 登録前チェック
            DataSet errData;
            // A copy is gated by the same add check as a plain add, because it also creates a new
            // table.
            bool blOk = EditTreeFormIF.CheckTableAdd(out errData);
            if (blOk)
            {
                // 新規処理順を取得
                order = GetPreferdOrder();
                // As in Add, order 0 means there is no free slot, so the copy is skipped and the
                // out value stays 0.
                if (order > 0)
                {
                    // 新規登録
                    ret = DoCopyAdd(copyOrder, order);
                }
            }
            else // チェックNG
            {
                // エラー表示
                string title = Messages.AccessTableEditor_AddFailed;
                MessageHelper.ShowError(m_owner, errData, title);
            }

            return ret;
        }

        /// <summary>アクセステーブル一覧から処理順の値を取得し、
        /// 昇順で検索し、使用されていない処理順を返す。
        /// </summary>
        /// <returns>使用されていない処理順。エラーの場合には 0 を返す。</returns>
        private UInt16 GetPreferdOrder()
        {
            // Stays 0 when every one of the 64 slots is taken, which callers read as no free
            // order.
            UInt16 ret = 0;

            DataSet accessTablesData;
            EditTreeFormIF.GetData(out accessTablesData);
            using (DataTable blTable = accessTablesData.Tables["EDITTREE_ACCESS_TABLES"])
            {
                // The array index is the order minus 1, so slot 0 stands for order 1 and slot 63
                // for order 64.
                bool[] used = new bool[64]; // 処理順が未使用なら false 、使用中なら true 
                UInt16 deleteFlag;
                UInt16 order;
                int idx;
                foreach (DataRow blRow in blTable.Rows)
                {
                    // Rows whose delete flag is nonzero are logically removed, so their orders
                    // count as free again.
                    deleteFlag = (UInt16)blRow["DLT_FG"];
                    if (0 == deleteFlag)
                    {
                        order = (UInt16)blRow["ODR"];
                        idx = order - 1;
                        used[idx] = true; // 使用済みマーク
                    }
                }

                // The scan is ascending, so the lowest gap wins. For example, with live orders 1,
                // 2 and 4, slot 2 is the first false one and order 3 is returned.
                for (int i = 0; i < used.Length; i++)
                {
                    if (false == used[i])
                    {
                        ret = (UInt16)(i + 1);
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// アクセステーブルを新規登録する
        /// </summary>
        /// <param name="order">アクセステーブル処理順</param>
        /// <param name="id">新規ID</param>
        /// <returns>処理結果</returns>
        private bool DoAdd(UInt16 order, out UInt16 id)
        {
            bool ret = false;
            id = 0;

            using (AccessTableSettingForm blForm = new AccessTableSettingForm())
            {
                blForm.Order = order;
                blForm.ID = 0;
                // This is a new registration, so ID 0 is passed and the form is told to fetch its
                // own information from the database.
                blForm.GetInfo = true; // DBからの情報取得を行う

                // Context from the enclosing dialog is passed only when the top-level control is a
                // DialogForm. Otherwise the setting form opens with its defaults.
                if (m_owner.TopLevelControl is DialogForm)
                {
                    DialogForm dlg = (DialogForm)m_owner.TopLevelControl;
                    // This copies the dialog's key list, so the error keys added below stay out of
                    // the dialog's own list.
                    blForm.GetFormKeyList = dlg.GetFormKeyList.GetRange(0, dlg.GetFormKeyList.Count);

                    UInt16 accessTableType = GetTopControlAccessTableType(dlg);
                    // A type of 0 means the enclosing dialog gives no table type, so the form's
                    // AccessTableType and EditAddWindow are left unset.
                    if (0 != accessTableType)
                    {
                        blForm.AccessTableType = accessTableType;
                        blForm.EditAddWindow = true;
                    }

                    // エラーチェックで取得したデータを抜き取る
                    foreach (PageControl pageControl in dlg.GetPageControlList())
                    {
                        // These keys are appended to the form's private copy of the list, after
                        // the keys copied from the dialog.
                        blForm.GetFormKeyList.AddRange(pageControl.GetErrorFromData());
                    }
                }

                // The form is shown modally over the owner. Only an OK result counts as success,
                // and the new ID is then read back from the form.
                DialogResult blResult = blForm.ShowDialogEx(m_owner);
                if (DialogResult.OK == blResult)
                {
                    Debug.Assert(0 != blForm.ID, "新規登録のケースなので 0 以外となるはずです。");
                    // 親コンテナは、ID を取得しアクセステーブル一覧の最終位置で選択モードにする。
                    id = blForm.ID;
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// アクセステーブルをコピーして新規登録する
        /// </summary>
        /// <param name="copyOrder">コピー元処理順</param>
        /// <param name="order">新規処理順</param>
        /// <returns>処理結果</returns>
        private bool DoCopyAdd(UInt16 copyOrder, UInt16 order)
        {
            bool ret = false;

            DataSet accessTablesData;
            EditTreeFormIF.GetData(out accessTablesData);

            DataTable blTable = accessTablesData.Tables["EDITTREE_ACCESS_TABLES"];
            // Matches the live row holding the source order. ODR and DLT_FG are compared as quoted
            // values in a DataTable.Select filter.
            DataRow[] array = blTable.Select(string.Format("{0}='{1}' AND {2}='{3}'", "ODR", copyOrder, "DLT_FG", (UInt16)0));
            // Only one exact match goes ahead. No row or several rows leave the result false, with
            // no message shown.
            if (1 == array.Length)
            {
                DataRow blRow = array[0];

                //コピーを行います。
                DataSet errData;
                // The copy is keyed by the source row's TBL_ID, and it gets the first free default
                // name and the order found in AddCopy.
                ret = EditTreeFormIF.CopyTable((UInt16)blRow["TBL_ID"], GetPreferredAccessTableName(), order, out errData);
                if (!ret)
                {
                    MessageHelper.ShowError(m_owner, errData, (int)MessageBoxIcon.Error, string.Empty);
                }
            }
            return ret;
        }

        /// <summary>
        /// 処理順指定でアクセス可能フィールド削除
        /// </summary>
        /// <param name="order">削除する処理順</param>
        /// <returns>処理結果</returns>
        public bool DeleteByOrder(UInt16 order)
        {
            bool ret = false;

            DataSet accessTablesData;
            EditTreeFormIF.GetData(out accessTablesData); // 先に取得して、その中での２度呼び出しを防ぐ

            DataTable blTable = accessTablesData.Tables["EDITTREE_ACCESS_TABLES"];
            // Only the live row at this order is a target. Rows already flagged as deleted are
            // never matched again.
            string selectString = string.Format("{0}='{1}' AND {2}='{3}'", "ODR", order, "DLT_FG", (UInt16)0);
            DataRow[] arrRow = blTable.Select(selectString);
            // When the order has no live row, nothing is shown and false is returned.
            if (1 == arrRow.Length)
            {
                DataRow blRow = arrRow[0];

                // 1. 確認メッセージを表示/キャンセルなら終了
                bool blOk = PrepareDelete(blRow);
                if (blOk)
                {
                    // 2. 削除可能かチェック/不可ならエラーメッセージを出力して終了
                    // 3. 削除処理
                    ret = DoDelete(blRow);
                }
            }

            return ret;
        }

        /// <summary>
        /// 削除前の事前処理
        /// </summary>
        /// <param name="blRow">1行分のデータ</param>
        /// <returns>事前処理結果</returns>
        private bool PrepareDelete(DataRow blRow)
        {
            bool ret = false;
            UInt16 order = (UInt16)blRow["ODR"];
            string accTableName = (string)blRow["TBL_NM"];
            // The confirmation text is built from the row's order and table name, inserted into
            // the resource format string.
            string msg = string.Format(Messages.AccessTableEditor_ConfirmDelete, order, accTableName);
            // The second button, Cancel, is the default, so pressing Enter does not confirm the
            // deletion.
            DialogResult res = MessageHelper.ShowConfirm(m_owner, msg, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
            if (DialogResult.OK == res)
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// アクセス可能フィールドで削除
        /// </summary>
        /// <param name="blRow">削除する対象のアクセステーブルの行</param>
        /// <returns>処理結果</returns>
        private bool DoDelete(DataRow blRow)
        {
            bool ret = false;
            UInt16 tableID = (UInt16)blRow["TBL_ID"];
            UInt16[] arrTableID = new UInt16[] { tableID };
            DataSet errData;
            // The delete check takes an array of IDs, so a single delete wraps its one ID in a
            // one-element array.
            bool blOk = EditTreeFormIF.CheckTableDelete(arrTableID, out errData);
            if (blOk)
            {
                // The delete is logical. The row stays in the table, marked through DLT_FG, and
                // SetData then writes the whole data set that owns the row.
                blRow["DLT_FG"] = 1m;
                ret = EditTreeFormIF.SetData(blRow.Table.DataSet); // DB削除
            }
            else
            {
                // When the check fails, the row's flag is never changed and the result stays
                // false.
                MessageHelper.ShowError(m_owner, errData, string.Empty);
            }
            return ret;
        }

        #region 全件削除

        /// <summary>
        /// 全件削除
        /// </summary>
        /// <returns>処理結果</returns>
        public bool DeleteAll()
        {
            // The confirmation comes before any data is read, so a cancel costs no database
            // access.
            bool ret = false;

            // 1. 確認メッセージを表示/キャンセルなら終了
            bool blOk = PrepareDeleteAll();
            if (blOk)
            {
                // 2. 削除可能かチェック/不可ならエラーメッセージを出力して終了
                // 3. 削除処理
                ret = DoDeleteAll();
            }

            return ret;
        }

        /// <summary>
        /// 全件削除前の事前処理
        /// </summary>
        /// <returns>事前処理結果</returns>
        private bool PrepareDeleteAll()
        {
            bool ret = false;
            string msg = Messages.AccessTableEditor_ConfirmDeleteAll;
            // As with a single delete, the default button is Cancel.
            DialogResult res = MessageHelper.ShowConfirm(m_owner, msg, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
            if (DialogResult.OK == res)
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// 全件削除
        /// </summary>
        /// <returns>処理結果</returns>
        private bool DoDeleteAll()
        {
            bool ret = false;

            DataSet accessTablesData;
            EditTreeFormIF.GetData(out accessTablesData); // 先に取得して、その中での２度呼び出しを防ぐ
            DataTable blTable = accessTablesData.Tables["EDITTREE_ACCESS_TABLES"];
            // 削除対象レコードを処理順でソートする
            SortedList<UInt16, DataRow> deleter = new SortedList<UInt16, DataRow>();
            UInt16 deleteFlag;
            UInt16 order;
            foreach (DataRow blRow in blTable.Rows)
            {
                deleteFlag = (UInt16)blRow["DLT_FG"];
                if (0 == deleteFlag) // 削除対象の場合
                {
                    order = (UInt16)blRow["ODR"];
                    // Only live rows are collected. Rows already flagged stay untouched and are
                    // not checked again.
                    deleter[order] = blRow;
                }
            }
            DataRow blRow2;
            UInt16 idCol;
            DataRow blRow3;
            List<UInt16> arrTableID = new List<UInt16>();
            foreach (KeyValuePair<UInt16, DataRow> data in deleter)
            {
                blRow2 = data.Value;
                idCol = blRow2.Field<UInt16>("TBL_ID");
                arrTableID.Add(idCol);
            }
            // 処理順でソートされた値を配列化
            UInt16[] arrTableID2 = arrTableID.ToArray();
            DataSet errData;
            // The whole set of IDs is checked as one batch. One failing table blocks the deletion
            // of all of them.
            bool blOk = EditTreeFormIF.CheckTableDelete(arrTableID2, out errData);
            if (blOk)
            {
                // Flags are set only after the batch check passes, so a failed check leaves every
                // row live.
                foreach (KeyValuePair<UInt16, DataRow> _data in deleter)
                {
                    blRow3 = _data.Value;
                    blRow3.SetField<UInt16>("DLT_FG", 1);
                }

                // One SetData call writes every flagged row at the same time, instead of saving
                // row by row.
                ret = EditTreeFormIF.SetData(accessTablesData); // DB削除
            }
            else
            {
                MessageHelper.ShowError(m_owner, errData, string.Empty);
            }

            return ret;
        }
        #endregion

        #region 編集

        /// <summary>
        /// 処理順対象で編集処理を行います。
        /// </summary>
        /// <param name="order">編集する処理順</param>
        /// <returns>処理結果</returns>
        public bool EditByOrder(UInt16 order)
        {
            bool ret = false;

            DataSet accessTablesData;
            EditTreeFormIF.GetData(out accessTablesData); // 先に取得して、その中での２度呼び出しを防ぐ
            using (DataTable blTable = accessTablesData.Tables["EDITTREE_ACCESS_TABLES"])
            {
                // Editing by order takes only the live row at that order, using the same filter as
                // DeleteByOrder.
                string selectString = string.Format("{0}='{1}' AND {2}='{3}'", "ODR", order, "DLT_FG", (UInt16)0);
                DataRow[] arrRow = blTable.Select(selectString);
                if (1 == arrRow.Length)
                {
                    DataRow blRow = arrRow[0];

                    // 1. 入力・表示用のフォームを表示/キャンセルで元のフォームに戻って終了
                    ret = DoEdit(blRow);
                }
            }

            return ret;
        }

        /// <summary>
        /// テーブルIDを指定して編集を開始する
        /// </summary>
        /// <param name="id">編集対象アクセステーブルID</param>
        /// <returns>処理結果</returns>
        public bool EditByID(UInt16 id)
        {
            bool ret = false;

            DataSet accessTablesData;
            EditTreeFormIF.GetData(out accessTablesData); // 先に取得して、その中での２度呼び出しを防ぐ
            using (DataTable blTable = accessTablesData.Tables["EDITTREE_ACCESS_TABLES"])
            {
                // This filter is on TBL_ID alone, so a row is matched whatever its DLT_FG value.
                string selectString = string.Format("{0}='{1}'", "TBL_ID", id);
                DataRow[] arrRow = blTable.Select(selectString);
                // An ID with no row, or with more than one row, yields false without opening the
                // form.
                if (1 == arrRow.Length)
                {
                    DataRow blRow = arrRow[0];

                    // 1. 入力・表示用のフォームを表示/キャンセルで元のフォームに戻って終了
                    ret = DoEdit(blRow);
                }
            }

            return ret;
        }

        /// <summary>
        /// 編集する
        /// </summary>
        /// <param name="blRow">編集するレコード</param>
        /// <returns>処理結果</returns>
        private bool DoEdit(DataRow blRow)
        {
            bool ret = false;

            UInt16 order = (UInt16)blRow["ODR"];
            UInt16 tableID = (UInt16)blRow["TBL_ID"];

            using (AccessTableSettingForm blDialog = new AccessTableSettingForm())
            {
                // Editing passes the existing order and ID and does not set GetInfo, unlike DoAdd,
                // which asks the form to fetch from the database.
                blDialog.Order = order;
                blDialog.ID = tableID;

                // The enclosing dialog's context is gathered in the same way as in DoAdd, on a
                // copy of its key list, so the dialog's own list is not changed.
                if (m_owner.TopLevelControl is DialogForm)
                {
                    DialogForm dlg = (DialogForm)m_owner.TopLevelControl;
                    blDialog.GetFormKeyList = dlg.GetFormKeyList.GetRange(0, dlg.GetFormKeyList.Count);

                    UInt16 accessTableType = GetTopControlAccessTableType(dlg);
                    if (0 != accessTableType)
                    {
                        blDialog.AccessTableType = accessTableType;
                        blDialog.EditAddWindow = true;
                    }

                    // エラーチェックで取得したデータを抜き取る
                    foreach (PageControl pageControl in dlg.GetPageControlList())
                    {
                        blDialog.GetFormKeyList.AddRange(pageControl.GetErrorFromData());
                    }
                }

                DialogResult res = blDialog.ShowDialogEx(m_owner);
                // Any result other than OK is treated as cancelled, and false is returned.
                if (DialogResult.OK == res)
                {
                    ret = true;
                }
            }

            return ret;
        }

        // 最上位のコンテナを DialogForm とし、
        // アクセステーブルの親コンテナへの、テーブルタイプを引き渡すためにチェックするメソッド。
        private UInt16 GetTopControlAccessTableType(DialogForm form)
        {
            // Only an ActionDBComForm can give a nonzero type. Any other DialogForm yields 0.
            UInt16 accessTableType = 0; // アクセステーブルの親コンテナの最上位に指定するパラメタ用

            if (form is ActionDBComForm)
            {
                ActionDBComForm comm = (ActionDBComForm)form;
                // Traced: DbComKind 6 gives type 2, any other nonzero kind gives type 1, and kind
                // 0 leaves the type at 0.
                if (6 == comm.DbComKind)
                {
                    accessTableType = 2;
                }
                else if (0 != comm.DbComKind)
                {
                    accessTableType = 1;
                }
            }
            return accessTableType;
        }
        #endregion

        /// <summary>
        /// 使用されていないアクセステーブル名を返す。
        /// 「アクセステーブル％d」のパターンを対象とする。
        /// 仕様では、環境依存文字はあり得ない。
        /// </summary>
        /// <returns>生成アクセステーブル名</returns>
        [SuppressMessage("c#", "CR002", Justification = "テーブル名なので環境依存文字はありえない。")]
        internal string GetPreferredAccessTableName()
        {
            DataSet tablesListData;
            // Names come from the TABLES_LIST table of TableListFormIF, not from the editor's own
            // access table data.
            TableListFormIF.GetData(out tablesListData);
            // A HashSet makes each candidate lookup constant time and ignores duplicate names.
            HashSet<string> blAccTableNames = new HashSet<string>();
            using (DataTable blTable = tablesListData.Tables["TABLES_LIST"])
            {
                UInt16 deleteFlag;
                foreach (DataRow blRow in blTable.Rows)
                {
                    // Only live tables reserve their names, so the name of a deleted table can be
                    // given out again.
                    deleteFlag = (UInt16)blRow["DLT_FG"];
                    if (0 == deleteFlag)
                    {
                        blAccTableNames.Add((string)blRow["TBL_NM"]);
                    }
                }
            }
            string name = string.Empty;
            // Candidates are numbered from 1 to 64 through the default-name resource format. For
            // example, if the names for 1 and 2 are taken, the loop stops at the name for 3.
            for (int i = 0; i < 64; i++)
            {
                name = string.Format(Resources.AccessTableSettingControl_DefaultAccessTableName, i + 1);
                if (!blAccTableNames.Contains(name))
                {
                    break;
                }
            }
            return name;
        }
    }
}
