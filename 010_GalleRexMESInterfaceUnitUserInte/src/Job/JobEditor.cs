/*
 * Adds, copies, deletes and edits jobs in the EDITTREE_JOBS table that EditTreeFormIF supplies,
 * and uses the owner control as the parent of each dialog and message it shows. Adding and copying
 * first ask EditTreeFormIF whether a job may be added, then take the lowest free order slot from 1
 * to 64. Deleting never removes a row: it sets DLT_FG to 1 and writes the whole DataSet back
 * through SetData. Only rows with DLT_FG equal to 0 count as live for slot search, name search and
 * order lookup, so a deleted job's order and name can be reused.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// 作業編集機能クラス。
    /// </summary>
    public class JobEditor
    {
        /// <summary>
        /// Passed to every dialog and message box so they open modal to this control.
        /// </summary>
        private ContainerControl m_owner;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="owner">対話型ウィンドウにおけるオーナー</param>
        public JobEditor(ContainerControl owner)
        {
            m_owner = owner;
        }

        /// <summary>
        /// 作業追加を実施する。
        /// </summary>
        /// <param name="order">作成された作業の順番</param>
        /// <param name="id">作成された作業のID</param>
        /// <returns>処理できた場合にtrue</returns>
        public bool Add(out ushort order, out ushort id)
        {
            // 作業順番とIDを初期化しておく
            order = 0;
            id = 0;
            bool result = false;
            // データ取得If
            DataSet blData;
            // When the check fails, the DataSet it returns is handed to ShowError to describe why
            // the add was refused.
            bool success = EditTreeFormIF.CheckJobAdd(out blData);
            if (success)
            {
                // 作業順番を取得してみる
                order = GetPreferdOrder();
                // Order 0 means all 64 slots are taken, so no dialog opens and false is returned
                // with order still 0.
                if (order > 0)
                {
                    // 作業追加を実施する
                    result = DoAdd(order, out id);
                }
            }
            else
            {
                string header = Messages.JobEditor_AddFailed;
                MessageHelper.ShowError(m_owner, blData, header);
            }
            // True only when the setting dialog closed with OK; order may already be nonzero when
            // the user cancelled.
            return result;
        }

        /// <summary>
        /// 作業複写を実施する。
        /// </summary>
        /// <param name="copyOrder">複写元作業の順番</param>
        /// <param name="order">複写先作業の順番</param>
        /// <returns>処理できた場合にtrue</returns>
        public bool AddCopy(ushort copyOrder, out ushort order)
        {
            // 作業順番を初期化しておく
            order = 0;
            bool result = false;
            // データ取得If
            DataSet blData;
            // Same add gate as Add, because a copy also takes a new order slot.
            bool success = EditTreeFormIF.CheckJobAdd(out blData);
            if (success)
            {
                // 作業順番を取得してみる
                order = GetPreferdOrder();
                // The copy goes into the lowest free slot, not next to the source job.
                if (order > 0)
                {
                    // 作業複写を実施する
                    result = DoCopyAdd(copyOrder, order);
                }
            }
            else
            {
                string header = Messages.JobEditor_AddFailed;
                MessageHelper.ShowError(m_owner, blData, header);
            }
            return result;
        }

        /// <summary>
        /// 作業は追加可能か、オーバーフロー具合を見る。
        /// </summary>
        /// <remarks>
        /// 作業数の関係で、追加できないケースがあり得るため。
        /// </remarks>
        /// <returns>希望順番(1～)。追加できない場合は0</returns>
        private ushort GetPreferdOrder()
        {
            /**
            1. GetDataをして、EDITTREE_JOBSテーブルを取得しておく
            2. EDITTREE_JOBSテーブルで、DLT_FG=0で、true[]の配列を作る(while)
               ...次々と埋めていって、falseの一個目が順番(ODR、1スタート)となる
             */
            ushort order = 0;
            // 工程条件ツリーテーブル取得 //
            DataSet blData;
            EditTreeFormIF.GetData(out blData);
            // Rows marked deleted keep their ODR value but do not occupy a slot here.
            using (DataTable blJobsTable = blData.Tables["EDITTREE_JOBS"])
            {
                // 作業順番管理配列初期化 //
                bool[] orderList = new bool[64];
                // 検証 //
                foreach (DataRow blRow in blJobsTable.Rows)
                {
                    // 削除フラグ
                    ushort dltFlag = (ushort)blRow["DLT_FG"];
                    if (dltFlag == 0)
                    {
                        // 作業ノード順序をビットマップ化
                        ushort blOrder = (ushort)blRow["ODR"];
                        int tick = blOrder - 1;
                        // ODR starts at 1, so ODR n marks index n-1; this relies on every live ODR
                        // being in the range 1 to 64 of the 64-entry array.
                        orderList[tick] = true;
                    }
                }
                // 最小順序取得 //
                for (int i = 0; i < orderList.Length; i++)
                {
                    // The first gap wins: with live orders 1, 2 and 4, index 2 is the first false
                    // entry, giving order 3; if all 64 are true, order stays 0.
                    if (!orderList[i])
                    {
                        order = (ushort)(i + 1);
                        break;
                    }
                }
            }
            return order;
        }

        /// <summary>
        /// 作業追加を実施する。
        /// </summary>
        /// <param name="order">作成された作業の順番</param>
        /// <param name="id">作成された作業のID</param>
        /// <returns>処理できた場合にtrue</returns>
        private bool DoAdd(ushort order, out ushort id)
        {
            // IDを初期化しておく
            id = 0;
            bool result = false;
            using (JobSettingForm form = new JobSettingForm())
            {
                form.Order = order;
                // ID 0 together with EditAddWindow opens the form in add mode; the ID passed back
                // to the caller is whatever form.ID holds after the dialog closes with OK.
                form.ID = 0;
                // 追加処理
                form.EditAddWindow = true;
                DialogResult blResult = form.ShowDialogEx(m_owner);
                // 「追加可否」→追加して、IDを取得、フォームはOK終了したか
                if (DialogResult.OK == blResult)
                {
                    id = form.ID;
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// 作業複写を実施する。
        /// </summary>
        /// <param name="copyOrder">複写元作業の順番</param>
        /// <param name="order">複写先作業の順番</param>
        /// <returns>処理できた場合にtrue</returns>
        private bool DoCopyAdd(ushort copyOrder, ushort order)
        {
            // 複写フラグを初期化しておく
            bool result = false;
            // データ取得。
            System.Data.DataSet blData;
            EditTreeFormIF.GetData(out blData);
            // コピー元の順序に合致する作業IDを取得する&複写する //
            var blTable = blData.Tables["EDITTREE_JOBS"];
            // For copyOrder 3 the filter reads ODR='3' AND DLT_FG='0', so only a live job at that
            // order matches.
            DataRow[] rows = blTable.Select(string.Format("{0}='{1}' AND {2}='{3}'", "ODR", copyOrder, "DLT_FG", (ushort)0));
            // No match, or more than one, leaves result false and shows no message.
            if (1 == rows.Length)
            {
                // コピー元の作業命令テーブル取得 //
                DataRow row = rows[0];
                System.Data.DataSet blCopyData;
                // The source is identified by its JB_ID; the copy gets a fresh default name from
                // GetPreferredJobName and the target order.
                result = EditTreeFormIF.CopyJob((ushort)row["JB_ID"], GetPreferredJobName(), order, out blCopyData);
                if (result)
                {
                    // CopyJob reported success yet blCopyData holds BL errors: the copy still
                    // counts as done, and the user is told, with source and target orders, that it
                    // only partly succeeded.
                    if ((MessageHelper.ExistsBLError(blCopyData)))
                    {
                        // 一部正常終了ケース //
                        String message = string.Format(Messages.JobEditor_CopyAdd_UseHandShake, copyOrder, order);
                        MessageHelper.ShowInformation(m_owner, message);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 作業削除を実施する。
        /// </summary>
        /// <param name="order">削除対象の順番</param>
        /// <returns>処理できた場合にtrue</returns>
        public bool DeleteByOrder(ushort order)
        {
            bool result = false;
            // データ取得。
            System.Data.DataSet blData;
            EditTreeFormIF.GetData(out blData);
            // 削除対象の順番に合致する作業IDを取得する //
            var blTable = blData.Tables["EDITTREE_JOBS"];
            // Same live-row filter as in DoCopyAdd, so an order held only by deleted rows finds
            // nothing and returns false.
            DataRow[] rows = blTable.Select(string.Format("{0}='{1}' AND {2}='{3}'", "ODR", order, "DLT_FG", (ushort)0));
            if (1 == rows.Length)
            {
                DataRow row = rows[0];
                // 事前チェック
                bool prepared = PrepareDelete(row);
                if (prepared)
                {
                    result = DoDelete(row);
                }
            }
            return result;
        }

        private bool PrepareDelete(DataRow blRow)
        {
            bool result = false;
            ushort blOrder = (ushort)blRow["ODR"];
            string blName = (string)blRow["JB_NM"];
            // 確認
            string blMessage = string.Format(Messages.JobEditor_ConfirmDelete, blOrder, blName);
            // Button2 makes Cancel the default button, so pressing Enter does not delete.
            DialogResult blResult = MessageHelper.ShowConfirm(m_owner, blMessage, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
            // 「削除」したか
            if (DialogResult.OK == blResult)
            {
                result = true;
            }
            return result;
        }

        private bool DoDelete(DataRow blRow)
        {
            bool result = false;
            // 削除フラグをONにしておいて、SetDataする
            blRow["DLT_FG"] = (decimal)1;
            // The whole DataSet holding the row is written back, not just this row.
            result = EditTreeFormIF.SetData(blRow.Table.DataSet);
            return result;
        }

        /// <summary>
        /// 作業全削除を実施する。
        /// </summary>
        /// <returns>処理できた場合にtrue</returns>
        public bool DeleteAll()
        {
            bool result = false;
            // 事前チェック
            bool prepared = PrepareDeleteAll();
            if (prepared)
            {
                result = DoDeleteAll();
            }
            return result;
        }

        private bool PrepareDeleteAll()
        {
            bool result = false;
            // 確認
            string blMessage = Messages.JobEditor_ConfirmDeleteAll;
            DialogResult blResult = MessageHelper.ShowConfirm(m_owner, blMessage, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
            // 「削除」したか
            if (DialogResult.OK == blResult)
            {
                result = true;
            }
            return result;
        }

        private bool DoDeleteAll()
        {
            bool result = false;
            // データ取得。
            System.Data.DataSet blData;
            EditTreeFormIF.GetData(out blData);
            // 削除対象の順番に合致する作業IDを取得する //
            var blTable = blData.Tables["EDITTREE_JOBS"];
            foreach (DataRow blRow in blTable.Rows)
            {
                // Rows already deleted are skipped; every live row is flagged in memory before the
                // single SetData call below.
                ushort blDltFlag = (ushort)blRow["DLT_FG"];
                if (blDltFlag == 0)
                {
                    blRow["DLT_FG"] = (decimal)1;
                }
            }
            // The result of this one SetData call covers every flagged row.
            result = EditTreeFormIF.SetData(blData);
            return result;
        }

        /// <summary>
        /// 作業編集を実施する。
        /// </summary>
        /// <param name="order">編集対象の順番</param>
        /// <returns>処理できた場合にtrue</returns>
        public bool EditByOrder(ushort order)
        {
            bool result = false;
            // データ取得。
            System.Data.DataSet blData;
            EditTreeFormIF.GetData(out blData);
            // 編集対象の順番に合致する作業IDを取得する //
            using (var blTable = blData.Tables["EDITTREE_JOBS"])
            {
                // Exactly one live job must hold the order; otherwise no form opens and false is
                // returned.
                DataRow[] rows = blTable.Select(string.Format("{0}='{1}' AND {2}='{3}'", "ODR", order, "DLT_FG", (ushort)0));
                if (1 == rows.Length)
                {
                    DataRow row = rows[0];
                    // 作業設定フォーム起動
                    result = DoEdit(row);
                }
            }
            return result;
        }

        private bool DoEdit(DataRow blRow)
        {
            bool result = false;
            ushort blOrder = (ushort)blRow["ODR"];
            ushort blId = (ushort)blRow["JB_ID"];
            // 作業設定フォーム起動 //
            using (JobSettingForm form = new JobSettingForm())
            {
                form.Order = blOrder;
                // EditAddWindow is not set here, so the form opens on the existing job ID in edit
                // mode rather than add mode.
                form.ID = blId;
                // 編集処理
                DialogResult blResult = form.ShowDialogEx(m_owner);
                // フォームはOK終了したか
                if (DialogResult.OK == blResult)
                {
                    // Only the dialog result is reported; the form itself is responsible for any
                    // saving.
                    result = true;
                }
            }

            return result;
        }

        internal string GetPreferredJobName()
        {
            System.Data.DataSet blData;
            EditTreeFormIF.GetData(out blData);
            HashSet<string> names = new HashSet<string>();
            using (DataTable jobsTable = blData.Tables["EDITTREE_JOBS"])
            {
                // テーブル収集
                foreach (DataRow row in jobsTable.Rows)
                {
                    ushort dltFlag = (ushort)row["DLT_FG"];
                    if (dltFlag == 0)
                    {
                        // Names of live jobs only; the HashSet keeps duplicate names once.
                        names.Add((string)row["JB_NM"]);
                    }
                }
            }
            string autoName = string.Empty;
            {
                // デフォルト名取得
                for (int i = 0; i < 64; i++)
                {
                    // Candidates are numbered 1 to 64 in order; if the names numbered 1 and 2 are
                    // used by live jobs, the one numbered 3 is returned.
                    autoName = string.Format(Resources.JobSettingControl_DefaultJobName, i + 1);
                    if (!names.Contains(autoName))
                    {
                        // If all 64 candidates are taken, the loop ends without breaking and the
                        // candidate numbered 64 is returned even though it is in use.
                        break;
                    }
                }
                return autoName;
            }
        }

    }
}
