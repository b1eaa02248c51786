/*
 * Base class for the pages of the interface. It holds optional item, page and status managers that
 * a host hands in through the Set methods, and passes page changes, item start and end, and status
 * updates to them; when a manager is missing, the call does nothing or reports success. Derived
 * pages override the empty virtual hooks to take part in navigation and data handling. An error
 * DataSet drives two paths: SetFocus reads the first row of ERROR_INFO_USE_MSG and moves focus to
 * the matching control listed in m_control, passing into child pages and grids.
 * ErrDataSetCollatorDelete removes ERROR rows whose FormKeys match a caller's filters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>
    /// 画面制御するクラス
    /// </summary>
    public class PageControl : UserControl
    {
        /// <summary>
        /// アイテムマネージャ
        /// </summary>
        protected IItemManager m_itemManager;
        
        /// <summary>
        /// ページマネージャ
        /// </summary>
        protected IPageManager m_pageManager;

        /// <summary>
        /// ステータスマネージャ
        /// </summary>
        protected IStatusManager m_statusManager;

        /// <summary>
        /// コントロールのリスト
        /// </summary>
        protected List<ControlField> m_control = new List<ControlField>();

        /// <summary>
        /// フォーカスを合わせるコントロール
        /// </summary>
        protected Control m_controlForcus;


        /// <summary>
        /// タブキーをページ単位で制御するメソッド
        /// </summary>
        /// <param name="forward">押された方向</param>
        /// <returns>制御が行われたかどうか</returns>
        protected override bool ProcessTabKey(bool forward)
        {
            // The base call moves focus one step. If it lands on a disabled or hidden control, the
            // method calls itself again to step on, so Tab skips such controls.
            bool BoolProcessTabKey = base.ProcessTabKey(forward);
            if ((BoolProcessTabKey) && (this.ActiveControl != null))
            {
                if ((this.ActiveControl.Enabled == false) || (this.ActiveControl.Visible == false))
                {
                    // Each recursive call advances one more control and returns the result of the
                    // last move made.
                    BoolProcessTabKey = ProcessTabKey(forward);
                }
            }

            // Runs after every Tab press, whether or not focus moved. The base version is empty,
            // so only overriding pages react here.
            SwitchShowBalloon();

            return BoolProcessTabKey;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PageControl()
        {
            // Every setting is reset to the value named in its DefaultValue attribute, so the
            // designer sees these as defaults and does not write them out.
            this.AutoScaleMode = AutoScaleMode.None;
            this.PageResult = PageResult.None;
            this.AcceptButton = null;
            this.CancelButton = null;
            this.m_itemManager = null;
            this.m_pageManager = null;
            this.m_statusManager = null;
            this.m_control = new List<ControlField>();
            this.m_controlForcus = null;
        }

        #region コントロールで使われるプロパティ

        /// <summary>
        /// サイズの調整方式
        /// </summary>
        [DefaultValue(AutoScaleMode.None)]
        public new AutoScaleMode AutoScaleMode
        {
            get
            {
                // AutoScaleMode is redeclared only to attach DefaultValue(None). The getter and
                // setter pass straight through to the base property.
                return base.AutoScaleMode;
            }
            set
            {
                base.AutoScaleMode = value;
            }
        }

        /// <summary>
        /// 戻る対象
        /// </summary>
        [Browsable(false)]
        [DefaultValue(PageResult.None)]
        public PageResult PageResult
        {
            get;
            set;
        }

        /// <summary>
        /// エンターキーが押された時に起動されるボタン制御
        /// </summary>
        [Browsable(false)]
        [DefaultValue(null)]
        public Button AcceptButton
        {
            get;
            set;
        }

        /// <summary>
        /// エスケープキーが押された時に起動されるボタン制御
        /// </summary>
        [Browsable(false)]
        [DefaultValue(null)]
        public Button CancelButton
        {
            get;
            set;
        }

        /// <summary>
        /// BL側エラー項目名とUI側項目名の対応ディクショナリ
        /// </summary>
        public static readonly Dictionary<string, string> BLtoUIColums = new Dictionary<string, string>{
                         // 要求種別                           // 通知種別
                       { "REQ_CLS_CD"       , "UI_DATA"       } ,{ "NTC_CLS_CD"       , "UI_DATA"       }, 
                       // 対象種別                           // 照合種別
                       { "TRGT_CLS_CD"      , "UI_TARGET_DATA"} ,{ "CMPRNG_CLS_CD"    , "UI_COMPAIRING_DATA"},
                       // 要求起動種別                       // 要求起動種別
                       { "STRT_REQ_CLS_CD"  , "UI_STR_DATA"   } ,{ "STRT_REQ2_CLS_CD" , "UI_STR_DATA"   },
                       // 要求終了結果種別                   // 要求終了結果種別
                       { "END_RES_CLS_CD"   , "UI_END_DATA"   } ,{ "END_RES2_CLS_CD"  , "UI_END_DATA"   },
                       // 抽出元種別                         // 抽出先種別
                       { "SRC_CLS_CD"       , "UI_SRC_DATA"   } ,{ "DST_CLS_CD"       , "UI_DST_DATA"   },
                       // 割当元種別                         // 大項目名
                       { "ALLOC_CLS_CD"     , "UI_ALLOCATE_DATA"} ,{ "TRGT_NM_CLS_CD"   , "UI_TARGET_NUM_DATA" },
                       { "SLCT_NM_CLS_CD"   , "UI_TARGET_NUM_DATA" },
                       { "MAX_REC_CLS_CD"   , "UI_MAX_RECORD_DATA" },
                       { "STRD_VL_CLS_CD"   , "UI_RETURN_DATA"   },{ "SRC1_CLS_CD"      , "UI_SRC1_DATA"   },
                       { "SRC2_CLS_CD"      , "UI_SRC2_DATA"   },
                       { "SUB_CLS_CD"       , "UI_SUB_DATA"    },{ "RSLT_CLS_CD" ,    "UI_RESULT_DATA" },
                       { "BSLN_CLS_CD" ,      "UI_BASELINE_DATA" },{ "STT_CLS_CD" ,      "UI_STORE_DATA" }
                                                            };

        /// <summary>
        /// 内部キー区分
        /// </summary>
        public class FormKeys
        {
            /// <summary>
            /// 内部キー区分へ登録するデータ
            /// </summary>
            public string Keys
            {
                get;
                set;
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="str">文字列</param>
            public FormKeys(string str)
            {
                // Keys holds a regex pattern when this object is a filter in a caller's list. It
                // holds a plain key string when GetErrorTagetDipsplay builds it from an error row.
                this.Keys = str;
            }

            /// <summary>
            /// エラーデータの遷移先を決めるメソッド
            /// </summary>
            /// <param name="formData">内部キー区分（どこから登録されしデータ）</param>
            /// <returns>判定結果</returns>
            public bool CompareData(FormKeys formData)
            {
                bool Result = false;
                // This object's Keys is used as the pattern and the other object's Keys as the
                // input, case-insensitive. A pattern that is not valid regex makes the Regex
                // constructor throw ArgumentException.
                Regex reg = new Regex(this.Keys, RegexOptions.IgnoreCase);
                Match match = (reg.Match(formData.Keys));
                // A match counts only when the named group e_num captured text that parses as
                // uint. For example, pattern "120_(?<e_num>\d+)" against "120_7" gives e_num "7",
                // so the result is true. If the match fails or e_num is empty, the code falls back
                // to exact, case-sensitive equality. If e_num is captured but does not parse as
                // uint, the result is false with no equality check.
                if (match.Success && !string.IsNullOrEmpty(match.Groups["e_num"].Value))
                {
                    uint num;
                    if (uint.TryParse(match.Groups["e_num"].Value, out num))
                    {
                        Result = true;
                    }
                }
                else
                {
                    // 全画面の場合
                    if (this.Keys.Equals(formData.Keys))
                    {
                        Result = true;
                    }
                }
                return Result;
            }
        }

        /// <summary>
        /// フォームのフィールド
        /// </summary>
        public class ControlField
        {
            /// <summary>
            /// フィールド名
            /// </summary>
            public string FieldName
            {
                get;
                set;
            }

            /// <summary>
            /// コントロール
            /// </summary>
            public Control Control
            {
                get;
                set;
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="str">名前</param>
            /// <param name="data">データ</param>
            public ControlField(string str, Control data)
            {
                // In SetFocus, FieldName "PAGE" means Control must be a child PageControl, and an
                // empty FieldName means it must be a DataGridView. Any other name is compared with
                // the error column name.
                this.FieldName = str;
                this.Control = data;
            }
        }
        #endregion

        #region ページ遷移時に起こるイベント

        /// <summary>
        /// ページが閉じられた
        /// </summary>
        public event EventHandler PageClosed;

        /// <summary>
        /// ステータスが変更した
        /// </summary>
        public event EventHandler StatusChanged;

        #endregion

        #region ページ遷移処理

        /// <summary>
        /// JUMPページのテキストを変える
        /// </summary>
        public virtual void SwitchShowBalloon()
        {

        }

        /// <summary>
        /// JUMPページのテキストを変える
        /// </summary>
        public virtual void HideBalloon()
        {

        }
        /// <summary>
        /// リソース文字取得
        /// </summary>
        public virtual void LoadResource()
        {
        }

        /// <summary>
        /// ページマネージャを設定
        /// </summary>
        /// <param name="pageManager"></param>
        public virtual void SetPageManager(IPageManager pageManager)
        {
            // Stored for ChangePage. Until this is called, ChangePage does nothing.
            this.m_pageManager = pageManager;
        }

        /// <summary>
        /// ページ変更処理
        /// </summary>
        /// <param name="pageData">移動先ページ情報</param>
        /// <returns>true:変更成功</returns>
        protected bool ChangePage(PageData pageData)
        {
            bool Result = true;

            // With no page manager set, the change is reported as successful even though no page
            // changes.
            if (m_pageManager != null)
            {
                Result = m_pageManager.ChangePage(pageData);
            }
            return Result;
        }

        /// <summary>
        /// 指定画面の対応プロシージャが実行された時発生する。
        /// </summary>
        /// <param name="pageData">画面間引数のPageDataを渡す</param>
        public virtual void EnterPage(PageData pageData)
        {
        }

        /// <summary>
        /// 画面の対応プロシージャが実行された時発生する。
        /// </summary>
        /// <param name="pageData">画面間引数のPageDataを渡す</param>
        /// <remarks>
        ///  ※繰り返し機能に使用
        /// </remarks>
        public virtual void ReEnterPage(PageData pageData)
        {
        }

        /// <summary>
        /// キャンセル時に行う以外が実行された時発生する。
        /// </summary>
        public virtual void CancelPage()
        {
        }

        /// <summary>
        /// 画面を遷移できるかの判定処理
        /// </summary>
        /// <param name="pageData">画面間引数無し</param>
        /// <returns>false：遷移しない</returns>
        /// <remarks>
        /// 基底メソッドでは判定を行わない。
        /// 派生画面クラスでメソッドを上書きし判定を行うこと。
        /// </remarks>
        public virtual bool CanLeavePage(PageData pageData)
        {
            // The base page never blocks leaving.
            return true;
        }

        /// <summary>
        /// 指定画面から、離れた時に実施する。（リーブ、リターン、キャンセル、エンド処理）
        /// </summary>
        /// <param name="pageData">画面間引数</param>
        /// <remarks>
        /// 基底メソッドでは処理を行わない。
        /// 派生画面クラスでメソッドを上書きし処理を行うこと。
        /// </remarks>
        public virtual void LeavePage(PageData pageData)
        {

        }

        /// <summary>
        /// 編集中かを判定する。
        /// </summary>
        /// <returns>編集中：true</returns>
        public virtual bool IsEditing()
        {
            // The base page never reports unsaved edits.
            return false;
        }

        /// <summary>
        /// 画面間でアイテムを実行する時にアイテムマネージャを設定する。
        /// </summary>
        /// <param name="itemManager">アイテムマネージャ</param>
        /// <remarks>
        /// アイテムは進捗ダイアログを表示せずに動作するので、
        /// 進捗ダイアログが必要な箇所では、
        /// おおもとのMainFormからアイテムマネージャオブジェクトを引き渡すこと。
        /// </remarks>
        public virtual void SetItemManager(IItemManager itemManager)
        {
            // Used by BeginChangeItem and EndChangeItem. Without it, both calls have no effect.
            this.m_itemManager = itemManager;
        }

        /// <summary>
        /// 本画面の初回起動時のコントロールにフォーカスを合わせる。
        /// </summary>
        /// <returns></returns>
        public virtual bool SelectControlFocus()
        {
            // Focuses the control that SetFocus remembered, then clears it. This gives one focus
            // move per error: later calls return false until SetFocus records another control.
            bool Result = false;
            if (m_controlForcus != null)
            {
                m_controlForcus.Focus();
                m_controlForcus = null;
                Result = true;
            }
            return Result;
        }

        /// <summary>
        /// 新たなアプリケーションを呼び出す時に利用する。
        /// </summary>
        /// <returns>true:アプリケーション要求受付可</returns>
        protected bool BeginChangeItem()
        {
            bool Result = true;

            // No item manager means item changes are always accepted.
            if (m_itemManager != null)
            {
                Result = m_itemManager.BeginChangeItem();
            }

            return Result;
        }

        /// <summary>
        /// 呼び出していた新たなアプリケーションが
        /// 処理を完了した時に利用する。
        /// </summary>
        protected void EndChangeItem()
        {
            // Pairs with BeginChangeItem. Without a manager it does nothing.
            if (m_itemManager != null)
            {
                m_itemManager.EndChangeItem();
            }
        }

        /// <summary>
        /// アイテム処理
        /// </summary>
        /// <param name="processData">処理実行データ</param>
        /// <returns>true:成功</returns>
        /// <remarks>
        /// 基底メソッドでは処理を行わない。
        /// 派生画面クラスでメソッドを上書きし処理を行うこと。
        /// </remarks>
        public virtual bool ProcessItem(ProcessData processData)
        {
            return true;
        }

        /// <summary>
        /// ステータスマネージャを設定する。
        /// </summary>
        /// <param name="statusManager">ステータスマネージャ</param>
        public virtual void SetStatusManager(IStatusManager statusManager)
        {
            this.m_statusManager = statusManager;
        }

        /// <summary>
        /// 本画面ステータスを設定する。
        /// </summary>
        /// <param name="infoArray">ステータス情報の配列</param>
        protected void SetStatus(StatusInfo[] infoArray)
        {
            // Status updates are dropped without notice if SetStatusManager has not been called.
            if (m_statusManager != null)
            {
                m_statusManager.SetStatus(infoArray);
            }
        }

        /// <summary>
        /// 初期起動時ステータスバー更新処理
        /// </summary>
        /// <param name="statusBarKind">ステータスバー種別</param>
        /// <param name="groupInfoList">ステータスグループ情報リスト</param>
        /// <param name="supportVisibleChange">可視状態変更サポート有無</param>
        protected void SetStatusBarInfo(ushort statusBarKind, IList<StatusGroupInfo> groupInfoList, bool supportVisibleChange)
        {
            // Like SetStatus, this is ignored without a status manager.
            if (m_statusManager != null)
            {
                m_statusManager.SetStatusBarInfo(statusBarKind, groupInfoList, supportVisibleChange);
            }
        }

        /// <summary>
        /// ページが閉じられた時に行うイベント
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected void OnPageClosed(EventArgs e)
        {
            // The null check avoids raising an event with no subscribers. Handlers receive this
            // page as the sender.
            if (PageClosed != null)
            {
                PageClosed(this, e);
            }
        }

        /// <summary>
        /// ステータスが変更した時の行うイベント
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected void OnStatusChanged(EventArgs e)
        {
            // Raised the same way as PageClosed, with this page as the sender.
            if (StatusChanged != null)
            {
                StatusChanged(this, e);
            }
        }

        /// <summary>
        /// 伝搬してきたESCキーの押下に対する処理を行う。
        /// </summary>
        public virtual void ParentKeyDownEsc()
        {
        }

        /// <summary>
        /// DataSet配下のTableからエラー発生しているグリッド、行、項目を見つける。
        /// </summary>
        /// <param name="es">エラーの発生しているデータセット配下のテーブル</param>
        /// <param name="rowIndex">行を指定する</param>
        /// <param name="columnsName">項目を指定する</param>
        /// <returns>発見したかの結果</returns>
        public bool GetFocusItem(DataSet es, out decimal rowIndex, out string columnsName)
        {
            // The out values get defaults first, so a false result always leaves rowIndex 0 and
            // columnsName empty.
            rowIndex = 0;
            columnsName = string.Empty;
            bool Result = false;
            // The null-conditional makes a null DataSet give null, which is not true, so a null
            // DataSet and a missing table both return false.
            if (es?.Tables.Contains("ERROR_INFO_USE_MSG") != true)
            {
                return Result;
            }

            DataTable errorTable = es.Tables["ERROR_INFO_USE_MSG"];
            // Only the first error row is used; any other rows are ignored.
            if (errorTable.Rows.Count > 0)
            {
                //行情報
                rowIndex = (decimal)errorTable.Rows[0]["ERROR_NOTE1"];
                // ERROR_NOTE1 is read as a 1-based row number. A value of 0 becomes 1, so the grid
                // row computed later as rowIndex - 1 is 0, not -1. The decimal cast throws if the
                // column holds DBNull or another type.
                if (0 == rowIndex)
                {
                    rowIndex = 1;
                }

                // カラム名を取得
                columnsName = (string)errorTable.Rows[0]["ERROR_NOTE2"];

                // BLとUIで違うカラム名を書いているものはUIで利用するカラム名を返す
                if (BLtoUIColums.ContainsKey(columnsName))
                {
                    // Back-end names listed in BLtoUIColums become UI names; for example,
                    // "NTC_CLS_CD" becomes "UI_DATA". Names not in the table pass through
                    // unchanged.
                    columnsName = BLtoUIColums[columnsName];
                }

                Result = true;
            }

            return Result;
        }

        /// <summary>
        /// データセットを参考にエラー項目にフォーカスを合わせる。
        /// </summary>
        /// <param name="es">エラー情報"ERROR_INFO_USE_MSG"を持たせたDataSet</param>
        public virtual void SetFocus(DataSet es = null)
        {
            // Returns without touching focus when the DataSet holds no usable error row.
            decimal rowIndex;
            string columnsName;
            bool flag = false;
            if (false == GetFocusItem(es, out rowIndex, out columnsName))
            {
                return;
            }

            // Checks m_control in list order and stops at the first control that takes focus. A
            // "PAGE" entry passes the same DataSet to the child page, which records focus in its
            // own m_controlForcus. This page's flag stays false, so the loop goes on to later
            // entries.
            foreach (var item in this.m_control)
            {
                // DataPropertyNameの項目名が存在したら
                if (item.FieldName.Equals(columnsName))
                {
                    // 対象の項目にフォーカスを合わせる
                    item.Control.Focus();
                    // Remembered so that SelectControlFocus can restore focus to this control
                    // later.
                    m_controlForcus = item.Control;
                    flag = true;
                }
                // フォーカス移動の為の特殊条件
                // PAGEの時は別のフォームにフォーカスを合わせる必要がある
                else if (item.FieldName.Equals("PAGE"))
                {
                   // 型変換で中途化と行う
                    PageControl ChildControl = (PageControl)item.Control;
                    // 子フォームに対してエラー項目を渡す。
                    ChildControl.SetFocus(es);
                }
                // IFGの時は別のグリッドにフォーカスを合わせる必要がある
                else if (item.FieldName.Equals(string.Empty))
                {
                    // 型変換で中途化と行う
                    DataGridView dataGridView = (DataGridView)item.Control;
                    // データグリッドビューの項目名になければ次のデータグリッドビュー
                    foreach (DataGridViewColumn column in dataGridView.Columns)
                    {
                        // 対象のDataPropertyNameの項目名が存在したら
                        if (column.DataPropertyName.Equals(columnsName))
                        {
                            // カーソルを移動する為一度解除する
                            dataGridView.CurrentCell = null;
                            // 対象の項目にフォーカスを合わせる
                            dataGridView.CurrentCell = dataGridView[column.Index, (int)rowIndex - 1];
                            // CurrentCell is cleared first and then set to the matching column at
                            // row rowIndex - 1. For example, ERROR_NOTE1 = 3 selects grid row 2. A
                            // row past the end of the grid makes the indexer throw
                            // ArgumentOutOfRangeException.
                            dataGridView.Focus();
                            m_controlForcus = dataGridView;
                            flag = true;
                            // This break leaves only the column loop; the flag check below ends
                            // the outer loop.
                            break;
                        }
                    }
                }
                if (flag)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// エラーの物だけを排除するメソッド
        /// </summary>
        /// <param name="formKeyList">内部キー区分を入れるリスト（呼び出し元が処理中に処理のみ抜き出したもの）</param>
        /// <param name="esDst">内部通知エラー通知</param>
        /// <returns>結果</returns>
        public virtual bool ErrDataSetCollatorDelete(List<FormKeys> formKeyList, ref DataSet esDst)
        {
            // The indexer returns null when there is no ERROR table. That counts as no errors
            // left, so the method returns true.
            DataTable errTbl = esDst.Tables["ERROR"];
            if (errTbl == null)
            {
                return true;
            }

            // Rows are marked deleted in the copy tbl, while errTbl stays intact for reading. A
            // copy keeps row order, so index i refers to the same row in both tables.
            DataTable tbl = errTbl.Copy();

            List<DataRow> rows = new List<DataRow>();

            for(int i = 0;i < errTbl.Rows.Count;i++)
            {
                // Each error row becomes a key and is tested against every filter; the first match
                // marks the row for removal.
                FormKeys formKeys = GetErrorTagetDipsplay(errTbl.Rows[i]);
                bool flag = false;
                foreach (var formKey in formKeyList)
                {
                    if (formKey.CompareData(formKeys))
                    {
                        flag = true;
                        break;
                    }
                }
                if (flag)
                {
                    // The row is taken from tbl, the working copy, so that errTbl keeps all its
                    // rows while the loop runs.
                    rows.Add(tbl.Rows[i]);
                }
            }
            // 一致したものを削除
            // 対象のテーブルの中から条件と合致した物を削除
            foreach(var row in rows)
            {
                // Delete only marks the row. RemoveDeletedRows then takes it out of the table.
                row.Delete();
            }

            // Rows deleted in tbl are removed from it before the copy, so the row indexes still
            // line up with tbl.
            RemoveDeletedRows(tbl);
            // errTbl is copied again so that the second pass reads the rows that remain with the
            // same indexes as tbl.
            errTbl = tbl.Copy();
            rows = new List<DataRow>();

            // 無視エラーだけになったテーブルから不要な無視エラーを削除する

            int startRows = -1;
            // Second pass over ignorable error codes. startRows holds the index of the last
            // ignorable row seen. An ignorable row directly after another ignorable row marks the
            // earlier one for removal. For codes [E, I, I, E, I], row 1 is marked when row 2 is
            // reached. Row 4 is marked by the end check. That leaves E, I, E. A value in
            // ERROR_CODE that is null or not decimal throws in Field<decimal>.
            for(int i = 0;i < errTbl.Rows.Count;i++)
            {
                foreach(var errorCode in MessageDefine.m_ignoreErrorCodeList)
                {
                    // 対象がエラー無視の場合
                    if (errorCode == (ulong)errTbl.Rows[i].Field<decimal>("ERROR_CODE"))
                    {
                        // Rows that are not adjacent, such as indexes 2 and 4, do not mark the
                        // earlier row, because startRows + 1 must equal i.
                        if (startRows >= 0 && startRows + 1 == i)
                        {
                            rows.Add(tbl.Rows[startRows]);
                        }
                        startRows = i;
                        break;
                    }
                }
            }

            // An ignorable row in last position is also removed. The Count guard matters: on an
            // empty table both startRows and Count - 1 are -1, and without it tbl.Rows[-1] would
            // throw.
            if (errTbl.Rows.Count > 0 &&
                startRows == errTbl.Rows.Count - 1)
            {
                rows.Add(tbl.Rows[startRows]);
            }

            foreach (var row in rows)
            {
                row.Delete();
            }

            // The marked ignorable rows are removed, and errTbl is taken from the result as the
            // final set of errors.
            RemoveDeletedRows(tbl);
            errTbl = tbl.Copy();

            // 一時的に入れたテーブルをそのままマージ変更すると一部存在していない物が消えないため、削除してからもう一度マージしなおす
            esDst.Tables["ERROR"].Clear();

            // Merge copies the remaining rows into the cleared ERROR table, which is matched by
            // table name.
            esDst.Merge(errTbl);

            // True only when every error row was removed, so no error is left for this caller.
            return errTbl.Rows.Count == 0;
        }

        /// <summary>
        /// 削除状態の行をテーブルから取り除く
        /// </summary>
        /// <param name="table">対象のテーブル</param>
        private static void RemoveDeletedRows(DataTable table)
        {
            // Select with DataViewRowState.Deleted returns the rows marked deleted as an array.
            // AcceptChanges on a deleted row removes it from the table, which shortens Rows and
            // moves later rows down.
            foreach (DataRow row in table.Select(null, null, DataViewRowState.Deleted))
            {
                row.AcceptChanges();
            }
        }

        /// <summary>
        /// 自身の遷移先を決めるメソッド
        /// </summary>
        /// <param name="row">エラー情報が記載されたデータテーブルの1行</param>
        /// <returns>自分の遷移先を決める</returns>
        public virtual FormKeys GetErrorTagetDipsplay(DataRow row)
        {
            // 問題の内部キー区分
            ushort errorNote1 = (ushort)row.Field<decimal>("ERROR_NOTE1");
            // 問題の項目
            string errorNote3 = row.Field<string>("ERROR_NOTE3");

            // The key is ERROR_NOTE1 in hex with its low four bits cleared, then "_" and
            // ERROR_NOTE3. For example, 293 (0x125) becomes "120", giving "120_ABC" for note
            // "ABC". A null note gives "120_". A decimal outside the ushort range makes the cast
            // throw OverflowException.
            string key = string.Format("{0,0:X}_{1}", errorNote1 & 0xfff0, errorNote3);
            // 内部区分で判定を行う様にする
            return new FormKeys(key);
        }

        /// <summary>
        /// 親画面を通り過ぎたエラー情報を破棄するメソッド
        /// </summary>
        /// <param name="FormKeyList">現在の内部キー区分の格納されたリスト</param>
        /// <param name="result">現在の結果</param>
        /// <param name="es">内部エラー通知</param>
        /// <returns></returns>
        protected bool DeleteParentError(List<FormKeys> FormKeyList, bool result, ref DataSet es)
        {
            // Filtering runs only when the current result is false; a true result is returned
            // unchanged.
            if (!result)
            {
                result = ErrDataSetCollatorDelete(FormKeyList, ref es);
            }
            return result;
        }

        /// <summary>
        /// アクションごとの小項目内部キー区分を返すメソッド
        /// </summary>
        /// <param name="routinetype">ルーティンタイプ</param>
        /// <returns>小項目内部キー区分</returns>
        protected ushort GetActionErrorNote(ushort routinetype)
        {
            ushort action = 0;
            // Maps 1, 2 and 3 to 288, 304 and 320 (hex 120, 130 and 140). All have their low four
            // bits clear, like the keys built in GetErrorTagetDipsplay. Any other value gives 0.
            switch (routinetype)
            {
                case 1:
                    action = 288;
                    break;
                case 2:
                    action = 304;
                    break;
                case 3:
                    action = 320;
                    break;
            }

            return action;
        }

        #endregion
        /// <summary>
        /// スクロールする時にスクロールが考えられていない場合にスクロールを行うようにするメソッド
        /// </summary>
        /// <param name="activeControl">アクティブになっているコントロール</param>
        /// <returns>スクロールの場所</returns>
        protected override System.Drawing.Point ScrollToControl(Control activeControl)
        {
            // For grids and multiline CustomTextBox controls, the returned point is the current
            // scroll values negated. That equals the present AutoScrollPosition, so focusing these
            // controls leaves the view where it is. Other controls get the base offset.
            if (activeControl is CustomDataGridView)
            {

                base.ScrollToControl(activeControl);
                return new System.Drawing.Point(-this.HorizontalScroll.Value,
                    -this.VerticalScroll.Value);
            }
            else if ((activeControl is CustomTextBox) &&
                     (((CustomTextBox)activeControl).Multiline))
            {
                // TMPはここでスクロールされる
                base.ScrollToControl(activeControl);
                return new System.Drawing.Point(-this.HorizontalScroll.Value,
                    -this.VerticalScroll.Value);
            }
            else
            {
                // All other controls use the standard offset, which scrolls them into view.
                return base.ScrollToControl(activeControl);
            }
        }
        /// <summary>
        /// 子クラスのエラー基本情報格納するメソッド
        /// </summary>
        /// <returns>親画面のエラー基本情報</returns>
        public virtual List<FormKeys> GetErrorFromData()
        {
            // The default filter has an empty pattern. It matches any input with no e_num group,
            // so CompareData falls back to equality with "". Keys from GetErrorTagetDipsplay
            // always contain "_", so this default filter removes no row.
            return new List<FormKeys>() { new FormKeys(string.Empty) };
        }

        /// <summary>
        /// 子クラスのエラー基本情報格納するメソッド
        /// </summary>
        /// <returns>親画面のエラー基本情報</returns>
        public virtual List<PageControl> GetPageData()
        {
            // The base page lists only itself; pages that contain child pages can return more.
            return new List<PageControl> () { this };
        }

        /// <summary>
        /// コントロールに入っている情報を保存するメソッド
        /// </summary>
        public virtual void FlushData()
        {
        }
        /// <summary>
        /// 情報を読込ように変更するメソッド
        /// </summary>
        public virtual void LoadData()
        {}

        /// <summary>
        /// 送信ファイル用データ取得
        /// </summary>
        /// <returns>設定タイトル行データテーブル</returns>
        public virtual DataSet GetCreateFileTitleData()
        {
            // The base page returns an empty DataSet with no tables.
            return new DataSet();
        }

        /// <summary>
        /// 送信ファイル用データ取得
        /// </summary>
        /// <returns>値行データテーブル</returns>
        public virtual DataSet GetCreateFileValueData(out string str)
        {
            // The base page gives an empty string and an empty DataSet.
            str = string.Empty;
            return new DataSet();
        }
    }
}
