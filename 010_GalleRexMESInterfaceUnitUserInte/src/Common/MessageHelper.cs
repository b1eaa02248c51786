/*
 * Turns error rows returned in a DataSet into user-facing text and shows it as error, confirmation
 * or information boxes, or as tooltip balloons. Text is built from the ERROR table first and from
 * ERROR_INFO when that yields nothing. The first row whose ERROR_CODE is not ignored supplies a
 * main template, looked up by code and detection-source type, and each row with that same code
 * adds a sub-message, capped at five plus an overflow line. The typed Show overloads store the
 * source type in an ERROR_DETECT_SRC table that GetMessage reads back, and the sub-messages shown
 * are copied into an ERROR_INFO_USE_MSG table of the same DataSet.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Resources = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources;
using System.Collections.Generic;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>メッセージヘルパクラス</summary>
    public sealed class MessageHelper
    {
        /// <summary>ERROR_NOTE to message 用のデリミタ</summary>
        public static readonly char NOTE_DELIMITER = '\x1B';

        /// <summary>'本文：詳細'に表示する設定名称を生成するメソッドへのデリゲート</summary>
        private delegate string MakeSettingNameDelegate(MakeSettingNameArgs args);

        /// <summary>エラー表示メソッドへのデリゲート</summary>
        private delegate void ShowErrorDelegate(ContainerControl owner, DataSet es, string defaultMessage);

        /// <summary>'本文：詳細'に表示する設定名称を生成するメソッド引数</summary>
        private class MakeSettingNameArgs
        {
            /// <summary>コンストラクタ</summary>
            internal MakeSettingNameArgs(ushort info1)
            {
                // Info1 carries the ERROR_NOTE1 sub-message code, which MakeSettingNameFldNm
                // compares to pick a column name.
                Info1 = info1;
            }

            /// <summary>info1</summary>
            internal ushort Info1 { get; private set; }
        }

        /// <summary>
        /// '本文：詳細'に表示する設定名称を生成するメソッドへのデリゲートマップ。<br />
        /// キー : 項目名 <br />
        /// 値   : メソッド<br />
        /// </summary>
        private static readonly Dictionary<string, MakeSettingNameDelegate> m_makeSettingNameDelegateMap =
            new Dictionary<string, MakeSettingNameDelegate>()
            {
                {"FLD_NM",MakeSettingNameFldNm},
            };

        /// <summary>error設定取得結果</summary>
        private enum IsInfoSubRet
        {
            /// <summary>未設定</summary>
            NotSet = 0,
            /// <summary>エラー</summary>
            Error = 1,
            /// <summary>情報</summary>
            Information = 2,
        }

        /// <summary>検出元 テーブル名</summary>
        private const string DETECT_SRC_TABLE = "ERROR_DETECT_SRC";
        /// <summary>検出元 コード列名</summary>
        private const string DETECT_SRC_CODE = "SRC_CODE";
        /// <summary>子メッセージ表示最大数</summary>
        private const int SHOW_SUB_MAX = 5;

        /// <summary>コンストラクタ</summary>
        private MessageHelper()
        {
        }

        /// <summary>メッセージを生成する</summary>
        /// <param name="es">DataSet</param>
        /// <param name="defaultMessage">デフォルトのメッセージ</param>
        /// <returns>メッセージ</returns>
        private static string GetMessage(DataSet es, string defaultMessage)
        {
            // Without an ERROR_DETECT_SRC table the type stays 0, so only templates registered
            // under type 0 can match in GetMainMessage.
            ulong type = 0;
            if (es.Tables.Contains(DETECT_SRC_TABLE))
            {
                DataTable dt = es.Tables[DETECT_SRC_TABLE];
                // Only the first row is read, and it must hold a non-null SRC_CODE; a table that
                // exists with no rows makes the row indexer throw.
                type = (ulong)(dt.Rows[0].Field<int>(DETECT_SRC_CODE));
            }

            string message = GetMessage(es, defaultMessage, type);
            return message;
        }

        /// <summary>メッセージを生成する</summary>
        /// <param name="es">DataSet</param>
        /// <param name="defaultMessage">デフォルトのメッセージ</param>
        /// <param name="type">検出元の種類</param>
        /// <returns>メッセージ</returns>
        private static string GetMessage(DataSet es, string defaultMessage, ulong type)
        {
            string message = string.Empty;

            // An empty result means neither ERROR nor ERROR_INFO produced text, and only then is
            // the caller's default message used.
            message = MakeMessage(es, type);

            if (string.Empty == message)
            {
                message = defaultMessage;
            }
            return message;
        }

        /// <summary>エラー情報メッセージリストを生成する</summary>
        /// <param name="es">DataSet</param>
        /// <param name="type">定義(検出元)</param>
        /// <param name="isSubLimitFlg">子メッセージ個数チェックフラグ</param>
        /// <returns>メッセージ</returns>
        public static List<string> GetMessageList(DataSet es, ulong type, bool isSubLimitFlg)
        {
            // The list stays empty when there is no ERROR table or it has no rows; ERROR_INFO is
            // never consulted here, unlike in MakeMessage.
            List<string> strList = new List<string>();
            if (es.Tables.Contains("ERROR"))
            {
                DataTable dt = es.Tables["ERROR"];
                if (0 < dt.Rows.Count)
                {
                    // MakeMessageList consumes the table: every ERROR row is deleted and the
                    // deletions accepted, so afterwards the ERROR table is empty and a later
                    // ShowError on the same DataSet falls back to ERROR_INFO or the default.
                    MakeMessageList(dt, type, es, isSubLimitFlg, out strList); 
                }
            }

            return strList;
        }

        /// <summary>エラーを表示する</summary>
        /// <param name="owner">オーナー</param>
        /// <param name="es">DataSet</param>
        /// <param name="type">検出元の種類</param>
        /// <param name="defaultMessage">デフォルトのメッセージ</param>
        public static void ShowError(ContainerControl owner, DataSet es, int type, string defaultMessage)
        {
            DataTable dt;
            // Creates the ERROR_DETECT_SRC table and its int SRC_CODE column on first use; the
            // same block appears in the typed ShowConfirm and ShowInformation, and all three must
            // match what GetMessage reads.
            if (!es.Tables.Contains(DETECT_SRC_TABLE))
            {
                dt = es.Tables.Add(DETECT_SRC_TABLE);
            }
            else
            {
                dt = es.Tables[DETECT_SRC_TABLE];
            }
            if (!dt.Columns.Contains(DETECT_SRC_CODE))
            {
                dt.Columns.Add(DETECT_SRC_CODE, typeof(int));
            }
            // A new row is appended on each call rather than replacing the old one, and GetMessage
            // reads only row 0, so on a reused DataSet the earliest stored type is the one used.
            DataRow row = dt.NewRow();
            row.SetField<int>(DETECT_SRC_CODE, type);
            dt.Rows.Add(row);

            ShowError(owner, es, defaultMessage);
        }

        /// <summary>エラーを表示する</summary>
        /// <param name="owner">オーナー</param>
        /// <param name="es">DataSet</param>
        /// <param name="defaultMessage">デフォルトのメッセージ</param>
        public static void ShowError(ContainerControl owner, DataSet es, string defaultMessage)
        {
            // The text comes from the DataSet via GetMessage with defaultMessage as fallback, and
            // the box is parented to the form chosen by GetVisibleOwner rather than to owner
            // itself.
            string message = GetMessage(es, defaultMessage);
            string title = Resources.MessageHelper_Title_Error;
            MsgBox.Show(GetVisibleOwner(owner), message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>エラーを表示する（メッセージが作れない場合は空）</summary>
        /// <param name="owner">オーナー</param>
        /// <param name="es">DataSet</param>
        public static void ShowError(ContainerControl owner, DataSet es)
        {
            // With an empty default, a DataSet that yields no text shows an empty error box.
            ShowError(owner, es, string.Empty);
        }

        /// <summary>
        /// 異なるスレッドから呼び出してエラーを表示する
        /// </summary>
        /// <param name="owner">オーナー</param>
        /// <param name="es">DataSet</param>
        /// <param name="defaultMessage">デフォルトのメッセージ</param>
        public static void InvokeShowError(System.Windows.Forms.ContainerControl owner, DataSet es, string defaultMessage)
        {
            // BeginInvoke posts the call to the thread that owns owner's handle and returns at
            // once, so owner needs a created handle and es is read only when the queued ShowError
            // runs; the delegate binds to the three-argument ShowError overload by its signature.
            owner.BeginInvoke(new ShowErrorDelegate(ShowError), owner, es, defaultMessage);
        }

        /// <summary>エラーを表示する</summary>
        /// <param name="owner">オーナー</param>
        /// <param name="message">メッセージ</param>
        public static void ShowError(ContainerControl owner, string message)
        {
            // The string overloads show the given text as is, with no DataSet lookup or default
            // fallback.
            string title = Resources.MessageHelper_Title_Error;
            MsgBox.Show(GetVisibleOwner(owner), message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>確認表示をする</summary>
        /// <param name="owner">オーナー</param>
        /// <param name="message">メッセージ</param>
        /// <param name="buttons">表示するボタン</param>
        /// <param name="defaultButton">デフォルトボタン</param>
        /// <returns>結果</returns>
        public static DialogResult ShowConfirm(ContainerControl owner, string message,
            MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton)
        {
            // The result is the button the user pressed, for example DialogResult.Yes with
            // MessageBoxButtons.YesNo; confirmations always carry the warning icon.
            string title = Resources.MessageHelper_Title_Comfirm;
            DialogResult result = MsgBox.Show(GetVisibleOwner(owner), message, title, buttons,
                MessageBoxIcon.Warning, defaultButton);
            return result;
        }

        /// <summary>確認表示をする</summary>
        /// <param name="owner">オーナー</param>
        /// <param name="es">DataSet</param>
        /// <param name="buttons">表示するボタン</param>
        /// <param name="defaultButton">デフォルトボタン</param>
        public static DialogResult ShowConfirm(ContainerControl owner, DataSet es, 
            MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton)
        {
            // No default message is passed, so a DataSet that yields no text shows an empty
            // confirmation.
            string message = GetMessage(es, string.Empty);
            string title = Resources.MessageHelper_Title_Comfirm;
            return MsgBox.Show(GetVisibleOwner(owner), message, title, buttons,
                MessageBoxIcon.Warning, defaultButton);
        }

        /// <summary>確認表示をする</summary>
        /// <param name="owner">オーナー</param>
        /// <param name="es">DataSet</param>
        /// <param name="type">検出元の種類</param>
        /// <param name="buttons">表示するボタン</param>
        /// <param name="defaultButton">デフォルトボタン</param>
        public static DialogResult ShowConfirm(ContainerControl owner, DataSet es, int type, 
            MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton)
        {
            DataTable dt;
            if (!es.Tables.Contains(DETECT_SRC_TABLE))
            {
                dt = es.Tables.Add(DETECT_SRC_TABLE);
            }
            else
            {
                dt = es.Tables[DETECT_SRC_TABLE];
            }
            if (!dt.Columns.Contains(DETECT_SRC_CODE))
            {
                dt.Columns.Add(DETECT_SRC_CODE, typeof(int));
            }
            DataRow row = dt.NewRow();
            row.SetField<int>(DETECT_SRC_CODE, type);
            dt.Rows.Add(row);

            // The type stored above selects the template when the untyped overload calls
            // GetMessage.
            return ShowConfirm(owner, es, buttons, defaultButton);
        }

        /// <summary>情報表示をする</summary>
        /// <param name="owner">オーナー</param>
        /// <param name="es">DataSet</param>
        /// <param name="type">定義(検出元等)</param>
        /// <param name="defaultMessage">デフォルトのメッセージ</param>
        public static void ShowInformation(ContainerControl owner, DataSet es, int type, string defaultMessage)
        {
            DataTable dt;
            if (!es.Tables.Contains(DETECT_SRC_TABLE))
            {
                dt = es.Tables.Add(DETECT_SRC_TABLE);
            }
            else
            {
                dt = es.Tables[DETECT_SRC_TABLE];
            }
            if (!dt.Columns.Contains(DETECT_SRC_CODE))
            {
                dt.Columns.Add(DETECT_SRC_CODE, typeof(int));
            }
            DataRow row = dt.NewRow();
            row.SetField<int>(DETECT_SRC_CODE, type);
            dt.Rows.Add(row);

            // Same detection-source bookkeeping as the typed ShowError, so the information text is
            // chosen with that type.
            ShowInformation(owner, es, defaultMessage);
        }

        /// <summary>情報表示をする</summary>
        /// <param name="owner">オーナー</param>
        /// <param name="es">DataSet</param>
        /// <param name="defaultMessage">デフォルトのメッセージ</param>
        public static void ShowInformation(ContainerControl owner, DataSet es, string defaultMessage)
        {
            // Same ERROR-then-ERROR_INFO lookup as ShowError; only the title and icon differ.
            string message = GetMessage(es, defaultMessage);
            string title = Resources.MessageHelper_Title_Information;
            MsgBox.Show(GetVisibleOwner(owner), message, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>情報表示をする（メッセージが作れない場合は空）</summary>
        /// <param name="owner">オーナー</param>
        /// <param name="es">DataSet</param>
        public static void ShowInformation(ContainerControl owner, DataSet es)
        {
            ShowInformation(owner, es, string.Empty);
        }

        /// <summary>情報表示をする</summary>
        /// <param name="owner">オーナー</param>
        /// <param name="message">メッセージ</param>
        public static void ShowInformation(ContainerControl owner, string message)
        {
            string title = Resources.MessageHelper_Title_Information;
            MsgBox.Show(GetVisibleOwner(owner), message, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>警告表示をする</summary>
        /// <param name="owner">オーナー</param>
        /// <param name="message">メッセージ</param>
        public static void ShowWarning(ContainerControl owner, string message)
        {
            string title = Resources.MessageHelper_Title_Information;
            MsgBox.Show(GetVisibleOwner(owner), message, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>メッセージ表示時のオーナーを取得する</summary>
        /// <returns>owner</returns>
        private static ContainerControl GetVisibleOwner(ContainerControl owner)
        {
            // Resolution order: the form containing owner; if that form is hidden and has an
            // Owner, that Owner; if owner belongs to no form, owner itself. Example: a hidden
            // dialog owned by the main window makes the main window the box's owner.
            ContainerControl visibleOwner = owner;

            Form ownerForm = owner.FindForm();
            if (ownerForm != null)
            {
                visibleOwner = ownerForm;

                if (!ownerForm.Visible && ownerForm.Owner != null)
                {
                    visibleOwner = ownerForm.Owner;
                }
            }

            return visibleOwner;
        }

        /// <summary>メッセージリスト生成メソッド</summary>
        /// <param name="table">エラーテーブル</param>
        /// <param name="type">定義(検出元)</param>
        /// <param name="es">テーブルを覚えるDataSet</param>
        /// <param name="isSubLimitFlg">子メッセージ個数チェックフラグ</param>
        /// <param name="strList">メッセージリスト</param>
        private static void MakeMessageList(DataTable table, ulong type, DataSet es, bool isSubLimitFlg, out List<string> strList)
        {
            // Each pass of the outer loop emits at most one message and deletes at least one row,
            // so the loop ends once the table is empty; the out list is always a new list.
            strList = new List<string>();
            while (0 < table.Rows.Count)
            {
                string errorMessage = string.Empty;
                ulong messNr = 0;
                ulong errCodeMain = 0;
                DataRow messageNrRow = null;
                // messNr counts rows scanned up to and including the first row with a non-null
                // decimal ERROR_CODE outside m_ignoreErrorCodeList; if no row qualifies it ends
                // equal to the row count.
                foreach (DataRow row in table.Rows)
                {
                    messNr++;
                    if (!row.IsNull("ERROR_CODE"))
                    {
                        ulong errCode = (ulong)row.Field<decimal>("ERROR_CODE");
                        if (!MessageDefine.m_ignoreErrorCodeList.Contains(errCode))
                        {
                            messageNrRow = row;
                            break;
                        }
                    }
                }

                if (null != messageNrRow)
                {
                    string msgMain = MakeMainMessage(messageNrRow, type);
                    // When no row qualified, errCodeMain stays 0 and messNr covers every row, so
                    // the whole table is deleted in this pass.
                    errCodeMain = (ulong)messageNrRow.Field<decimal>("ERROR_CODE");
                    if (string.Empty != msgMain)
                    {
                        // isSubLimitFlg is passed through, so a false flag lists every sub-message
                        // with no overflow line.
                        errorMessage = MakeMessage(msgMain, errCodeMain, table, es, isSubLimitFlg);
                    }
                }

                // Passes whose main template is empty add nothing but still delete their rows.
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    strList.Add(errorMessage);
                }

                // Example: codes [ignored, A, B, A, null] give messNr 2; rows 0 and 1 are deleted
                // here, the other A row and the null row below, leaving [B] for the next pass.
                DataRow[] rows = table.Select();
                for (uint i = 0; i < messNr; i++)
                {
                    // Delete marks Added rows as detached, which removes them from Rows. Rows from
                    // a loaded source stay with a Deleted state until AcceptChanges below removes them.
                    rows[i].Delete();
                }

                // Select is called again so rows already marked Deleted are left out and Delete is
                // not called on them a second time.
                rows = table.Select();
                foreach (DataRow row in rows)
                {
                    if (row.IsNull("ERROR_CODE") || (decimal)errCodeMain == row.Field<decimal>("ERROR_CODE"))
                    {
                        row.Delete();
                    }
                }
                // AcceptChanges removes rows left in Deleted state, so Rows.Count drops before the
                // while condition is checked again.
                table.AcceptChanges();
            }
        }

        /// <summary>メッセージを生成する</summary>
        /// <param name="es">DataSet</param>
        /// <param name="type">定義(検出元)</param>
        /// <returns>メッセージ</returns>
        private static string MakeMessage(DataSet es, ulong type)
        {
            string message = string.Empty;

            // A null DataSet yields an empty string here rather than an exception.
            if (null == es)
            {
                return message;
            }

            if (es.Tables.Contains("ERROR"))
            {
                DataTable table = es.Tables["ERROR"];
                if (0 < table.Rows.Count)
                {
                    // ERROR rows take priority; ERROR_INFO is read only when ERROR is missing,
                    // empty, or yields no text because its codes are all ignored or have no
                    // template.
                    message = MakeMessage(table, type, es);
                }
            }

            if (string.IsNullOrEmpty(message))
            {
                if (es.Tables.Contains("ERROR_INFO"))
                {
                    DataTable table = es.Tables["ERROR_INFO"];
                    if (0 < table.Rows.Count)
                    {
                        message = MakeMessage(table, type, es);
                    }
                }
            }

            return message;
        }

        /// <summary>メッセージを生成する</summary>
        /// <param name="table">エラーテーブル</param>
        /// <param name="type">定義(検出元)</param>
        /// <param name="es">テーブルを覚えるDataSet</param>
        /// <returns>メッセージ</returns>
        private static string MakeMessage(DataTable table, ulong type, DataSet es)
        {
            string message = string.Empty;
            DataRow messageNrRow = null;
            ulong errCode;
            // Picks the first row whose non-null ERROR_CODE is not in the ignore list; other codes
            // add nothing to this message, unlike MakeMessageList, which walks every code.
            foreach (DataRow row in table.Rows)
            {
                if (!row.IsNull("ERROR_CODE"))
                {
                    errCode = (ulong)row.Field<decimal>("ERROR_CODE");
                    if (!MessageDefine.m_ignoreErrorCodeList.Contains(errCode))
                    {
                        messageNrRow = row;
                        break;
                    }
                }
            }

            if (null != messageNrRow)
            {
                string msgMain = MakeMainMessage(messageNrRow, type);
                ulong errCodeMain = (ulong)messageNrRow.Field<decimal>("ERROR_CODE");
                // An empty main template drops the whole message, sub-messages included, so the
                // caller moves on to the next table or the default.
                if (string.Empty != msgMain)
                {
                    message = MakeMessage(msgMain, errCodeMain, table, es);
                }
            }

            return message;
        }

        /// <summary>メッセージを生成する</summary>
        /// <param name="msgMain">メインメッセージ</param>
        /// <param name="errorCodeMain">エラーコード</param>
        /// <param name="table">エラーテーブル</param>
        /// <param name="es">テーブルを覚えるDataSet</param>
        /// <param name="isSubLimitFlg">"その他 N件"くくり制限フラグ</param>
        /// <returns>メッセージ</returns>
        private static string MakeMessage(string msgMain, ulong errorCodeMain, DataTable table, DataSet es, bool isSubLimitFlg = true)
        {
            StringBuilder message = new StringBuilder();

            DataTable newErrTbl;
            // ERROR_INFO_USE_MSG is created once per DataSet with the source table's schema and
            // cleared on each call, so it lists only the sub-messages of the latest message; the
            // source table needs ERROR_CODE, ERROR_CODE_SUB and ERROR_NOTE1 to ERROR_NOTE3
            // columns.
            if (!es.Tables.Contains("ERROR_INFO_USE_MSG"))
            {
                newErrTbl = table.Clone();
                newErrTbl.TableName = "ERROR_INFO_USE_MSG";
                es.Tables.Add(newErrTbl);
            }
            else
            {
                newErrTbl = es.Tables["ERROR_INFO_USE_MSG"];
                newErrTbl.Rows.Clear();
            }

            message.Append(msgMain);
            int otherNoCnt = 0;         //("その他 N件"の除外件数)
            // Codes in m_subNoNeedErrorCodeList get the main text alone, with no sub-messages and
            // no overflow line.
            if (!MessageDefine.m_subNoNeedErrorCodeList.Contains(errorCodeMain))
            {
                // The scan includes the main row itself, so its own ERROR_NOTE1 yields the first
                // sub-message; rows with other codes are skipped.
                foreach (DataRow row in table.Rows)
                {
                    if (!row.IsNull("ERROR_CODE"))
                    {
                        
                        ulong errCodeMain = (ulong)row.Field<decimal>("ERROR_CODE");
                        if (errCodeMain == errorCodeMain)
                        {
                            string fieldName;
                            ushort order;
                            string msgSub = MakeSubMessage(row, out fieldName, out order);
                            // Empty sub-messages are neither shown nor counted toward the limit.
                            if (string.Empty != msgSub)
                            {
                                // With the limit on, the first SHOW_SUB_MAX (5) sub-messages are
                                // appended, each after a blank line, and recorded; later ones are
                                // only counted.
                                if (!isSubLimitFlg || (SHOW_SUB_MAX > otherNoCnt))
                                {
                                    message.Append(Environment.NewLine);
                                    message.Append(Environment.NewLine);
                                    message.Append(msgSub);

                                    // The recorded row keeps ERROR_CODE and ERROR_CODE_SUB from
                                    // the source and stores the display order in ERROR_NOTE1 and
                                    // the field code in ERROR_NOTE2, which is empty when
                                    // MakeSubMessage skipped name replacement.
                                    DataRow newRow = newErrTbl.NewRow();
                                    newRow["ERROR_CODE"] = row["ERROR_CODE"];
                                    newRow["ERROR_CODE_SUB"] = row["ERROR_CODE_SUB"];
                                    newRow["ERROR_NOTE1"] = order;
                                    newRow["ERROR_NOTE2"] = fieldName;
                                    newRow["ERROR_NOTE3"] = string.Empty;
                                    newErrTbl.Rows.Add(newRow);
                                }
                                otherNoCnt++;
                            }
                        }
                    }
                }
                // Example: eight sub-messages with the limit on show five, and the overflow line
                // is formatted with 8 - 5 = 3; exactly five adds no line because 5 < 5 is false.
                if (isSubLimitFlg && (SHOW_SUB_MAX < otherNoCnt))
                {
                    string otherMsg;
                    // Codes in m_subOtherNoCountList end with a fixed two-dot line instead of a
                    // count.
                    if(MessageDefine.m_subOtherNoCountList.Contains(errorCodeMain))
                    {
                        otherMsg = string.Format("..");
                    }
                    else
                    {
                        otherMsg = string.Format(Resources.MessageHelper_Message_Other, otherNoCnt - SHOW_SUB_MAX);
                    }
                    message.Append(Environment.NewLine);
                    message.Append(Environment.NewLine);
                    message.Append(otherMsg);
                }
            }

            return message.ToString();
        }

        /// <summary>メッセージを生成する</summary>
        /// <param name="msgMain">メインメッセージ</param>
        /// <param name="errorCodeMain">エラーコード</param>
        /// <param name="es">DataSet</param>
        /// <returns>メッセージ</returns>
        public static string MakeMessage(string msgMain, ulong errorCodeMain, DataSet es)
        {
            // Builds the message around a caller-supplied main text instead of a template lookup,
            // with the same ERROR-then-ERROR_INFO order and the five-item limit on.
            string message = string.Empty;

            if (null == es)
            {
                return message;
            }

            if (es.Tables.Contains("ERROR"))
            {
                DataTable table = es.Tables["ERROR"];
                if (0 < table.Rows.Count)
                {
                    message = MakeMessage(msgMain, errorCodeMain, table, es);
                }
            }

            if (string.IsNullOrEmpty(message))
            {
                if (es.Tables.Contains("ERROR_INFO"))
                {
                    DataTable table = es.Tables["ERROR_INFO"];
                    if (0 < table.Rows.Count)
                    {
                        message = MakeMessage(msgMain, errorCodeMain, table, es);
                    }
                }
            }

            return message;
        }

        /// <summary>メインメッセージを生成する</summary>
        /// <param name="row">データ行</param>
        /// <param name="type">定義(検出元)</param>
        /// <returns>生成したメインメッセージ</returns>
        private static string MakeMainMessage(DataRow row, ulong type)
        {
            string message = string.Empty;
            
            if (null != row)
            {
                // Rows with a null or empty ERROR_CODE produce an empty main message, which
                // MakeMessage treats as no message.
                if(row.IsNull("ERROR_CODE"))
                {
                    return message;
                }
                string errorCode = row["ERROR_CODE"].ToString();
                if (string.IsNullOrEmpty(errorCode))
                {
                    return message;
                }
                // ERROR_CODE must be a decimal column, and it is narrowed to ulong for the lookup
                // keyed with type.
                ulong code = (ulong)row.Field<decimal>("ERROR_CODE");
                string msg = GetMainMessage(code, type);
                // ERROR_NOTE3 holds the main template's arguments joined with NOTE_DELIMITER, in
                // the form MakeErrorNote produces.
                string notes = row.Field<string>("ERROR_NOTE3");
                if (string.IsNullOrEmpty(notes))
                {
                    message = msg;
                }
                else
                {
                    // Example: notes "A", the delimiter, then "B" fill {0} with A and {1} with B;
                    // the template must not refer to more indexes than there are pieces, or
                    // string.Format throws.
                    string[] noteArray = notes.Split(NOTE_DELIMITER);
                    message = string.Format(msg, noteArray);
                }
            }

            return message;
        }

        /// <summary>子メッセージを生成する</summary>
        /// <param name="row">データ行</param>
        /// <param name="fieldName">項目名の取得先</param>
        /// <param name="order">メッセージの出現順の取得先</param>
        /// <returns>生成した子メッセージ</returns>
        private static string MakeSubMessage(DataRow row, out string fieldName, out ushort order)
        {
            string message = string.Empty;

            // The out values default to an empty name and order 0, which is what
            // ERROR_INFO_USE_MSG records when the row has no notes or no order.
            fieldName = string.Empty;
            order = 0;

            if (null != row)
            {
                // ERROR_NOTE1 carries the sub-message code, and without it the row yields no
                // sub-message.
                if (row.IsNull("ERROR_NOTE1"))
                {
                    return message;
                }
                string errorCode = row["ERROR_NOTE1"].ToString();
                if (string.IsNullOrEmpty(errorCode))
                {
                    return message;
                }
                ushort code = (ushort)row.Field<decimal>("ERROR_NOTE1");
                //// OPD系エラーコードの場合は専用の子メッセージを返す
                ushort errCode = (ushort)row.Field<decimal>("ERROR_CODE");
                // Rows whose ERROR_CODE is in m_forRALLEVIKCodeList skip the template and notes;
                // their text comes from add-in info looked up by the ERROR_NOTE1 code, and
                // fieldName and order keep their defaults.
                if(MessageDefine.m_forRALLEVIKCodeList.ContainsKey(errCode))
                {
                    return message = GetSubMessageForRALLEVIK(code);
                }

                string msg = GetSubMessage(code);
                // ERROR_NOTE2 holds the sub-template arguments joined by NOTE_DELIMITER; its last
                // piece is a field code, and the piece before it may be an index into a prefix
                // array.
                string notes = row.Field<string>("ERROR_NOTE2");
                if (string.IsNullOrEmpty(notes))
                {
                    message = msg;
                }
                else
                {
                    string[] noteArray = notes.Split(NOTE_DELIMITER);
                    int noteLastIdx = noteArray.Length - 1;
                    string fieldCode = noteArray[noteLastIdx];
                    // Unless the sub code is in m_notReplaceCodeList, the field code is reported
                    // as fieldName and the last argument is replaced by a display name.
                    if (!MessageDefine.m_notReplaceCodeList.ContainsKey(code))
                    {
                        // When the field code is in m_settingSubNameArrayMap, the second-to-last
                        // piece must parse as a ushort within that array, and the selected element
                        // is put in front of the display name.
                        fieldName = fieldCode;
                        string prefixStr = string.Empty;
                        // Subnameによって配列の出力元が異なるための対応
                        if (MessageDefine.m_settingSubNameArrayMap.ContainsKey(fieldCode))
                        {
                            // 拡張型で出力するインデックスを取得
                            ushort settingExtIdx = ushort.Parse(noteArray[noteLastIdx - 1]);
                            // プレフィックスを取得
                            prefixStr = MessageDefine.m_settingSubNameArrayMap[fieldCode][settingExtIdx];
                        }
                        
                        // The delegate map is checked before m_settingNameMap, so a field code
                        // present in both gets the computed name. Example: pieces ["2", "FLD_NM"]
                        // become ["2", prefix + name from MakeSettingNameFldNm].
                        if (m_makeSettingNameDelegateMap.ContainsKey(fieldCode))
                        {
                            string settingFldName = m_makeSettingNameDelegateMap[fieldCode].Invoke(new MakeSettingNameArgs(code));
                            noteArray[noteLastIdx] = prefixStr + settingFldName;
                        }
                        else if (MessageDefine.m_settingNameMap.ContainsKey(fieldCode))
                        {
                            noteArray[noteLastIdx] = prefixStr + MessageDefine.m_settingNameMap[fieldCode];
                        }
                        else
                        {
                            // An unknown field code removes the ": {n}" slot for the last argument
                            // from the template, where n is the last index; for two pieces that is
                            // ": {1}".
                            string targetWord = string.Concat(": {", noteLastIdx, "}");
                            string after = msg.Replace(targetWord, "");
                            msg = after;
                        }
                    }

                    // m_subMessageOrderMap names which piece holds the display order; an entry of
                    // 0xFFFF, like a missing entry, leaves order at 0.
                    ushort orderIdx;
                    if (MessageDefine.m_subMessageOrderMap.ContainsKey(code))
                    {
                        orderIdx = MessageDefine.m_subMessageOrderMap[code];
                        if (0xFFFF != orderIdx)
                        {
                            order = ushort.Parse(noteArray[orderIdx]);
                        }
                    }

                    // Padding to ten slots lets templates use up to {9}, with unused slots
                    // formatted as empty text; more than ten pieces makes CopyTo throw.
                    string[] tmpNote = new string[10];
                    noteArray.CopyTo(tmpNote, 0);

                    message = string.Format(msg, tmpNote);
                }
            }

            return message;
        }

        /// <summary>メインメッセージを取得する</summary>
        /// <param name="code">@エラーコード</param>
        /// <param name="type">定義(検出元)</param>
        /// <returns>取得したメインメッセージ</returns>
        public static string GetMainMessage(ulong code, ulong type)
        {
            // Example: code 5 with type 3 tries the (5, 3) template, then the type-independent (5,
            // 0) one, and returns empty if neither exists.
            string message = string.Empty;

            Tuple<ulong, ulong> key = Tuple.Create(code, type);         //// コードと定義とのペア
            Tuple<ulong, ulong> key2 = Tuple.Create(code, 0ul);         //// 定義なしのペア

            if (MessageDefine.ERRCODE2MSG.ContainsKey(key))
            {
                message = MessageDefine.ERRCODE2MSG[key];
            }
            else if (MessageDefine.ERRCODE2MSG.ContainsKey(key2))
            {
                message = MessageDefine.ERRCODE2MSG[key2];
            }

            return message;
        }

        /// <summary>子メッセージを取得する</summary>
        /// <param name="code">@ERROR_NOTE1</param>
        /// <returns>取得した子メッセージ</returns>
        public static string GetSubMessage(ushort code)
        {
            // An unknown sub code yields an empty string, which MakeMessage skips without
            // counting.
            string message = string.Empty;

            if (MessageDefine.m_subMessageMap.ContainsKey(code))
            {
                message = MessageDefine.m_subMessageMap[code];
            }

            return message;
        }

        /// <summary>エラーハッシュ情報DS新規作成メソッド</summary>
        /// <param name="errCode">エラーコード(@ERROR_CODE)</param>
        /// <param name="errCodeSub">エラーコード詳細(@ERROR_CODE_SUB)</param>
        /// <param name="errNote">エラーノート(@ERROR_NOTE1、@ERROR_NOTE2、@ERROR_NOTE3)<br />
        /// [0]　error_note1<br />
        /// [1]　error_note2<br />
        /// [2]　error_note3<br />
        /// </param>
        /// <returns>新規作成したDataSet</returns>
        public static DataSet MakeErrorSet(ulong errCode, ulong errCodeSub, params object[] errNote)
        {
            // The table is named ERROR_INFO, so MakeMessage reaches it only when there is no
            // usable ERROR table; the columns are the ones the other methods here read.
            DataSet es = new DataSet();
            DataTable dt = new DataTable("ERROR_INFO");
            dt.Columns.Add("ERROR_CODE", typeof(decimal));
            dt.Columns.Add("ERROR_CODE_SUB", typeof(decimal));
            dt.Columns.Add("ERROR_NOTE1", typeof(decimal));
            dt.Columns.Add("ERROR_NOTE2", typeof(string));
            dt.Columns.Add("ERROR_NOTE3", typeof(string));
            es.Tables.Add(dt);
            DataRow row = dt.NewRow();
            // The row is added before its fields are filled; unset notes stay DBNull and are
            // treated as absent by MakeMainMessage and MakeSubMessage.
            dt.Rows.Add(row);
            row["ERROR_CODE"] = errCode;
            row["ERROR_CODE_SUB"] = errCodeSub;
            if (0 < errNote.Length)
            {
                // Notes are positional: [0] becomes the numeric sub code via Convert.ToUInt16,
                // which throws outside 0 to 65535; [1] and [2] become strings; further entries are
                // ignored.
                row["ERROR_NOTE1"] = Convert.ToUInt16(errNote[0]);
            }
            if (1 < errNote.Length)
            {
                row["ERROR_NOTE2"] = Convert.ToString(errNote[1]);
            }
            if (2 < errNote.Length)
            {
                row["ERROR_NOTE3"] = Convert.ToString(errNote[2]);
            }

            return es;
        }

        /// <summary>サブコード、エラーノートなしのエラー情報DataSetを作成する</summary>
        /// <param name="errCode">エラーコード</param>
        /// <returns>新規作成したDataSet</returns>
        public static DataSet MakeErrorSet(ulong errCode)
        {
            // Sub code 0 and no notes, so only a main template without arguments can be shown.
            return MakeErrorSet(errCode, 0);
        }

        /// <summary>エラーノートの要素をデリミタで連結する</summary>
        /// <param name="errNoteElm">エラーノートの要素(@ERROR_NOTE1、@ERROR_NOTE2、@ERROR_NOTE3)</param>
        /// <returns>デリミタに基づいた文字列</returns>
        public static string MakeErrorNote(params object[] errNoteElm)
        {
            StringBuilder result = new StringBuilder();

            // Example: MakeErrorNote(3, "FLD_NM") gives "3", NOTE_DELIMITER, then "FLD_NM", which
            // MakeSubMessage splits back into two pieces; no arguments give an empty string.
            if (0 < errNoteElm.Length)
            {
                result.Append(Convert.ToString(errNoteElm[0]));
                for (int i = 1; i < errNoteElm.Length; i++)
                {
                    result.Append(Convert.ToString(NOTE_DELIMITER));
                    result.Append(Convert.ToString(errNoteElm[i]));
                }
            }

            return result.ToString();
        }

        /// <summary>エラー情報の行をERROR_NOTE1をキーにして検索し取得する</summary>
        /// <param name="es">DataSet</param>
        /// <param name="errorNote1">エラーノート1の元</param>
        /// <param name="rowList">エラー行リストの取得先</param>
        public static void GetErrorRow(DataSet es, ushort errorNote1, out IList<DataRow> rowList)
        {
            // rowList is always a new list, empty when nothing matches or when there is no ERROR
            // table, since the name indexer returns null for a missing table.
            rowList = new List<DataRow>();

            DataTable table = es.Tables["ERROR"];
            if (null != table)
            {
                foreach (DataRow row in table.Rows)
                {
                    // Every ERROR row needs a non-null decimal ERROR_NOTE1 here, and the value is
                    // narrowed to ushort before comparing.
                    ushort note1 = (ushort)row.Field<decimal>("ERROR_NOTE1");
                    if (errorNote1 == note1)
                    {
                        rowList.Add(row);
                    }
                }
            }
        }

        /// <summary>エラー項目に含まれる項目を検索し取得する</summary>
        /// <param name="errorColumnSet">errorColumnSet</param>
        /// <param name="columnList">columnList</param>
        /// <param name="headColumnIndex">検索を始めるカラムのインデックス</param>
        /// <param name="tailColumnIndex">検索をやめるカラムのインデックス</param>
        /// <param name="errorColumnIndex">エラーカラムのインデックスの取得先</param>
        /// <returns>検索ヒット</returns>
        public static bool GetErrorColumn(ICollection<string> errorColumnSet,
            DataGridViewColumnCollection columnList, int headColumnIndex,
            int tailColumnIndex, out int errorColumnIndex)
        {
            bool result = false;

            // The range from headColumnIndex to tailColumnIndex is inclusive and both must be
            // valid indexes; the first column whose DataPropertyName is in errorColumnSet wins,
            // otherwise -1 and false are returned.
            errorColumnIndex = -1;
            for (int i = headColumnIndex; i <= tailColumnIndex; i++)
            {
                DataGridViewColumn column = columnList[i];
                string dataPropertyName = column.DataPropertyName;
                if (!string.IsNullOrEmpty(dataPropertyName) && errorColumnSet.Contains(dataPropertyName))
                {
                    errorColumnIndex = column.Index;
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>ビジネスロジック層エラーの有無を判定する</summary>
        /// <returns>ビジネスロジック層エラーの有無</returns>
        internal static bool ExistsBLError(DataSet es)
        {
            bool result = false;
            if (es.Tables.Contains("ERROR"))
            {
                // Any row counts, including rows whose codes are ignored or have no template.
                result = (0 < es.Tables["ERROR"].Rows.Count);
            }
            return result;
        }

        /// <summary>データアクセス層エラーの有無を判定する</summary>
        /// <returns>データアクセス層エラーの有無</returns>
        internal static bool ExistsDAError(DataSet es)
        {
            bool result = false;
            if (es.Tables.Contains("ERROR_INFO"))
            {
                // Same rule as ExistsBLError, applied to the ERROR_INFO table.
                result = (0 < es.Tables["ERROR_INFO"].Rows.Count);
            }
            return result;
        }

        /// <summary>バルーンをセットする</summary>
        /// <param name="control">対象のコントロール</param>
        /// <param name="toolTip">ツールチップ</param>
        /// <param name="es">DataSet</param>
        /// <param name="title">バルーンタイトル</param>
        public static void SetBalloon(Control control, ToolTip toolTip, DataSet es, string title)
        {
            // Same lookup as ShowError but with an empty default, so a DataSet that yields no text
            // sets an empty tooltip.
            string message = GetMessage(es, string.Empty);
            SetBalloon(control, toolTip, title, message);
        }

        /// <summary>バルーンをセットする</summary>
        /// <param name="control">対象のコントロール</param>
        /// <param name="toolTip">ツールチップ</param>
        /// <param name="title">バルーンタイトル</param>
        /// <param name="message">メッセージ</param>
        public static void SetBalloon(Control control, ToolTip toolTip, string title, string message)
        {
            // Setting Tag to true arms SwitchShowBalloon to pop the balloon once on its next call.
            toolTip.ToolTipTitle = title;
            toolTip.SetToolTip(control, message);
            toolTip.Tag = true;         //// bad workaround
        }

        /// <summary>バルーンをセットする(IPAddressControl専用)</summary>
        /// <param name="ip">対象のコントロール</param>
        /// <param name="toolTip">ツールチップ</param>
        /// <param name="es">DataSet</param>
        /// <param name="title">バルーンタイトル</param>
        public static void SetBalloonToIpAddress(IPAddressControl ip, ToolTip toolTip, DataSet es, string title)
        {
            string message = GetMessage(es, string.Empty);
            SetBalloonToIpAddress(ip, toolTip, title, message);
        }

        /// <summary>バルーンをセットする(IPAddressControl専用)</summary>
        /// <param name="ip">対象のコントロール</param>
        /// <param name="toolTip">ツールチップ</param>
        /// <param name="title">バルーンタイトル</param>
        /// <param name="message">メッセージ</param>
        public static void SetBalloonToIpAddress(IPAddressControl ip, ToolTip toolTip, string title, string message)
        {
            // Tag is armed as in SetBalloon; the text goes through ip.SetBalloon instead of
            // SetToolTip.
            toolTip.ToolTipTitle = title;
            ip.SetBalloon(toolTip, message);
            toolTip.Tag = true;         //// bad workaround
        }

        /// <summary>ツールチップの表示切り替え</summary>
        /// <param name="control">対象のコントロール</param>
        /// <param name="toolTip">ツールチップ</param>
        public static void SwitchShowBalloon(Control control, ToolTip toolTip)
        {
            bool show = false;
            // Tag must be null or a bool, and null counts as not armed.
            if (null != toolTip.Tag)
            {
                show = (bool)toolTip.Tag;
            }
            if (show)
            {
                string message = toolTip.GetToolTip(control);
                // Shows the stored text at the control's left edge, half its height down, for
                // 20000 ms, then disarms Tag so the next call hides it. Example: a 24-pixel-high
                // control puts it at y = 12.
                int px = control.Height / 2;
                toolTip.Show(message, control, 0, px, 20000);
                toolTip.Tag = false;
                toolTip.AutoPopDelay = 20000;
            }
            else
            {
                toolTip.Hide(control);
            }
        }

        /// <summary>設定名を生成する</summary>
        /// <param name="args">引数</param>
        /// <returns>設定名</returns>
        private static string MakeSettingNameFldNm(MakeSettingNameArgs args)
        {
            string name = string.Empty;

            // Info1 is the sub-message code from ERROR_NOTE1; any value other than the one tested
            // yields the FLD_NM column name.
            ushort tgtPrjClass = args.Info1;
            if (1072 == tgtPrjClass)		//// 1072 → TCP通信
            {
                name = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.PrjDataTable.PRJ_DT_ARG_NM;
            }
            else
            {
                name = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.PrjDataTable.PRJ_DT_FLD_NM;
            }

            return name;
        }

        /// <summary>
        /// 全メッセージを順に表示するテスト処理です
        /// </summary>
        public static void tViewMessage()
        {
            // Shows every main template and then every sub template unformatted, so placeholders
            // appear as written; Cancel ends the current list only, and the sub list still runs.
            List<string> msgList = new List<string>(MessageDefine.ERRCODE2MSG.Values);
            foreach(string strMessage in msgList)
            {
                DialogResult result;
                result = MessageBox.Show(strMessage, "ErrorMessage Test", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (DialogResult.Cancel == result)
                {
                    break;
                }
            }
             {
                List<string> subMsgList = new List<string>(MessageDefine.m_subMessageMap.Values);
                foreach (string strMessage in subMsgList)
                {
                    DialogResult result;
                    result = MessageBox.Show(strMessage, "SubMessage Test", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    if (DialogResult.Cancel == result)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// OPD系関連メッセージを取得です
        /// </summary>
        /// <param name="info1">@ERROR_NOTE1</param>
        /// <returns>子メッセージ</returns>
        static string GetSubMessageForRALLEVIK(ushort info1)
        {
            string subMast;
            DataRow pdDataRow;
            // On lookup failure the sub-message is empty, which MakeMessage neither shows nor
            // counts.
            bool result = AMAddinInfoIF.GetSpecificToolAddinInfo(info1, out pdDataRow);
            if (result)
            {
                // Only the exact culture name ja-JP selects PD_NM_JP with a ・ prefix; every other
                // culture uses PD_NM_EN with a hyphen prefix.
                if (LanguageInfoDataIf.GetCultureName().Equals("ja-JP"))
                {
                    subMast = string.Format("・{0}", pdDataRow["PD_NM_JP"].ToString());
                }
                else
                {
                    subMast = string.Format("- {0}", pdDataRow["PD_NM_EN"].ToString());
                }
            }
            else
            {
                subMast = string.Empty;
            }
            return subMast;
        }

        /// <summary>
        /// infomation種類判定値取得
        /// </summary>
        /// <param name="es">結果DataSet</param>
        /// <returns>判定結果</returns>
        public static bool IsInformation(DataSet es)
        {
            // ERROR decides first; ERROR_INFO is consulted only when ERROR is missing or has no
            // row with a non-null code, and only the Information outcome returns true.
            IsInfoSubRet tempRet = IsInfoSubRet.NotSet;
            bool ret = false;
            if (es.Tables.Contains("ERROR"))
            {
                tempRet = IsInformationSub(es.Tables["ERROR"]);
            }
            // ERRORテーブルで判定されていない場合
            if (tempRet == IsInfoSubRet.NotSet)
            {
                // ERROR_INFOテーブルで判定する
                if (es.Tables.Contains("ERROR_INFO"))
                {
                    tempRet = IsInformationSub(es.Tables["ERROR_INFO"]);
                }
            }
            if (IsInfoSubRet.Information == tempRet)
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// infomation数値取得サブメソッド
        /// </summary>
        /// <param name="table">通信で受信したエラーテーブル</param>
        /// <returns>判定結果</returns>
        private static IsInfoSubRet IsInformationSub(DataTable table)
        {
            IsInfoSubRet result = IsInfoSubRet.NotSet;
            
            // Only the first row with a non-null ERROR_CODE decides: Information if its code is in
            // m_infoCodeList, otherwise Error, and later rows are not read. Example: codes [null,
            // info, error] give Information.
            foreach (DataRow messageNrRow in table.Rows)
            {
                if (!messageNrRow.IsNull("ERROR_CODE"))
                {
                    ulong errorCode = (ulong)messageNrRow.Field<decimal>("ERROR_CODE");
                    if (MessageDefine.m_infoCodeList.Contains(errorCode))
                    {
                        result = IsInfoSubRet.Information;
                        break;
                    }
                    else
                    {
                        result = IsInfoSubRet.Error;
                        break;
                    }
                }
            }
            return result;
        }
    }
}
