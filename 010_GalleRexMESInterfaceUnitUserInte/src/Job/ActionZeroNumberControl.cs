/*
 * Edits what a job action does when its database access returns zero rows: a behavior code, a
 * notice flag with one notice mapping row, and a clear or insert flag. EnterPage has
 * BLInterface.NoTargetFormIF prepare its working data, DataToView reads it into m_dataSet and
 * spreads it over the combo, the check boxes and the virtual-mode grid backed by m_tableNotice,
 * and ViewToData writes the controls back into the same m_dataSet before SetData. The OK and
 * Cancel buttons only record m_workPageResult; CanLeavePage then validates and commits, or
 * confirms and discards. Change handlers set m_editing and leave conflict text in four balloon
 * tooltips, and CheckData refuses OK while any of that text is non-empty. JobID, RoutineType,
 * ActionID and DBComType key every business call and choose the visible option panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;
using BL = GalleRex.MESInterfaceUnit.BusinessLogicLayer;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// ゼロ件時アクション画面用コントロールです。
    /// </summary>
    public partial class ActionZeroNumberControl : PageControl
    {
        /// <summary>
        /// ページ結果(作業用)
        /// </summary>
        private PageResult m_workPageResult;

        /// <summary>
        /// 本画面用データ
        /// </summary>
        private DataSet m_dataSet;

        /// <summary>
        /// 告知内容の画面用テーブル
        /// </summary>
        private DataTable m_tableNotice;

        /// <summary>
        /// 告知内容の画面用テーブルビュー
        /// </summary>
        private DataView m_viewNotice;

        /// <summary>
        /// 告知内容Grid用アシスト
        /// </summary>
        private CustomDataGridViewAssist m_gridAssistNotice;

        /// <summary>
        /// データヘルパ
        /// </summary>
        private DataHelper m_dataHelper;

        /// <summary>
        /// 編集中フラグ
        /// </summary>
        private bool m_editing;

        /// <summary>
        /// ゼロ件時アクション画面用コントロール コンストラクタです。
        /// </summary>
        public ActionZeroNumberControl()
        {
            // デザイナ用のメソッド
            InitializeComponent();

            // 初期化
            Initialize();
        }

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        private void Initialize()
        {
            // Enter,Escapeキーで該当ボタンをクリックする。
            this.AcceptButton = this.m_okButton;
            this.CancelButton = this.m_cancelButton;

            // The keys start at zero; a host must assign ActionID, JobID, RoutineType and
            // DBComType before EnterPage, because SetVisiblePanel, the flag getters and every
            // NoTargetFormIF call read them.
            this.ActionID = 0;
            this.JobID = 0;
            this.RoutineType = 0;
            this.DBComType = 0;

            // ComboBox Behavior
            ActionCommon.SetComboZeroNumberAction(this.m_comboBehavior);

            // Gridの初期化
            InitializeGridNotice();

            // コントロール情報
            this.m_control = new List<ControlField>()
            {
                new ControlField("NO_TRGT_BHVR_CD", this.m_comboBehavior),                  // ゼロ件時アクション
                new ControlField("NO_TRGT_NTC_FG", this.m_checkNotice),                     // 告知有無
                new ControlField("NO_TRGT_CLR_FG", this.m_checkClearSelect),                // 対象クリア有無-単一SELECT時
                new ControlField("NO_TRGT_CLR_FG", this.m_checkClearMultiSelect),            // 対象クリア有無-複数SELECT時
                new ControlField("NO_TRGT_INS_FG", this.m_checkInsertUpdate),               // 対象追加指定-UPDATE時
                new ControlField("", this.m_gridNotice),                                    // 告知内容
            };

            // 各選択項目のバルーン情報を初期化
            m_toolTipBehavior.Tag = false;
            // Each tooltip's Tag becomes boolean false, replacing the string value the designer
            // assigned; HideBalloon sets the same value again before switching the balloons.
            m_toolTipOptionSelect.Tag = false;
            m_toolTipOptionUpdate.Tag = false;
            m_toolTipOptionMultiSelect.Tag = false;
        }

        /// <summary>
        /// 告知内容Grid初期化を行います。
        /// </summary>
        private void InitializeGridNotice()
        {
            // データ型
            ActionCommon.SetComboDBAllocateValueType(this.m_columnNoticeDstDataType);
            // Both read-only data-type columns are prepared by the same ActionCommon helper, once
            // each, before any row exists.
            ActionCommon.SetComboDBAllocateValueType(this.m_columnNoticeSrcDataType);

            // In virtual mode the grid is not bound to the table; CellValueNeededGridNotice and
            // CellValuePushedGridNotice use each column's DataPropertyName as an m_tableNotice
            // column name, so these strings must match the names added below.
            this.m_columnNoticeDstData.DataPropertyName = "UI_DST_DATA";
            this.m_columnNoticeDstDataType.DataPropertyName = "UI_DST_DATA_TYPE";
            this.m_columnNoticeArrow.DataPropertyName = "ARROW";
            this.m_columnNoticeSrcData.DataPropertyName = "UI_SRC_DATA";
            this.m_columnNoticeSrcDataType.DataPropertyName = "UI_SRC_DATA_TYPE";

            // 画面用テーブル
            this.m_tableNotice = new DataTable();
            // This column order fixes the ItemArray layout used by EraseDataNotice and
            // DataToViewNotice: destination data, its type code, the arrow text, source data, its
            // type code.
            this.m_tableNotice.Columns.Add("UI_DST_DATA", typeof(Data.Data));
            this.m_tableNotice.Columns.Add("UI_DST_DATA_TYPE", typeof(ushort));
            this.m_tableNotice.Columns.Add("ARROW", typeof(string));
            this.m_tableNotice.Columns.Add("UI_SRC_DATA", typeof(Data.Data));
            this.m_tableNotice.Columns.Add("UI_SRC_DATA_TYPE", typeof(ushort));

            // 画面用テーブルビュー
            this.m_viewNotice = new DataView(this.m_tableNotice);

            // DataGrid用アシスト
            this.m_gridAssistNotice = new CustomDataGridViewAssist(this.m_gridNotice, this.m_viewNotice);
            // The assist calls back into these three methods, and each of them routes its value
            // through SetCellNotice, so paste and clear obey the same column rules as typing.
            this.m_gridAssistNotice.PasteCell = this.PasteCellNotice;
            this.m_gridAssistNotice.ClearCell = this.ClearCellNotice;
            this.m_gridAssistNotice.ClearRow = this.ClearRowNotice;

            // セルスタイル
            this.m_gridNotice.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.m_gridNotice.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // 1列追加
            this.m_tableNotice.Rows.Add();
            // The grid shows exactly one notice row; RowCount must be set by hand because virtual
            // mode does not count table rows, and EnterPage later clears and re-adds a single row
            // without changing it.
            this.m_gridNotice.RowCount = this.m_tableNotice.Rows.Count;
        }

        /// <summary>
        /// 各リソースを読み込みます。
        /// </summary>
        public override void LoadResource()
        {
            // リソースマネージャの取得
            System.Resources.ResourceManager resourceManager = Properties.Resources.ResourceManager;

            // リソースの読み込み
            ResourceHelper.LoadResource(resourceManager, this);
            // The context menu is created on the components container and never added to Controls,
            // so its item texts need this separate call.
            ResourceHelper.LoadResource(resourceManager, this, this.m_menuNotice);
        }

        /// <summary>
        /// ページ入場時に必要な処理を実行します。
        /// </summary>
        /// <param name="pageData">Pageデータ</param>
        public override void EnterPage(PageData pageData)
        {
            // The panel is chosen first so the option area matches DBComType before the loaded
            // flags are put into its check boxes.
            SetVisiblePanel();

            // データクリア
            this.m_tableNotice.Rows.Clear();

            // 本画面用データの初期化
            DataSet errParams;
            // Init runs before DataToView reads the data back with GetData under the same three
            // keys. The editing flag is cleared only after DataToView, because setting the check
            // boxes there fires their CheckedChanged handlers, which set m_editing.
            BL::BLInterface.NoTargetFormIF.Init(this.JobID, this.RoutineType, this.ActionID, out errParams);

            // データ作成
            CreateDataNotice();

            // データ→ビュー
            DataToView();

            // フラグ初期化
            this.m_editing = false;
        }

        /// <summary>
        /// DBアクセス種別に基づき、対象クリア領域か対象追加領域を表示します。
        /// </summary>
        private void SetVisiblePanel()
        {
            // At most one panel becomes visible, and all three sit at the same location: DBComType
            // 1 shows the single-select clear option, 5 the multi-select clear option, 3 the
            // insert option, and any other value hides all three.
            bool showSelect = false;
            bool showMultiSelect = false;
            bool showUpdate = false;
            if (1 == this.DBComType)
            {
                showSelect = true;
            }
            else if (5 == this.DBComType)
            {
                showMultiSelect = true;
            }
            else if (3 == this.DBComType)
            {
                showUpdate = true;
            }

            this.m_panelOptionSelect.Visible = showSelect;
            this.m_panelOptionMultiSelect.Visible = showMultiSelect;
            this.m_panelOptionUpdate.Visible = showUpdate;
        }

        /// <summary>
        /// 告知内容データを1行作成します。
        /// </summary>
        private void CreateDataNotice()
        {
            // Adds the single row that DataToViewNotice overwrites at index 0; its cells hold
            // DBNull until EraseDataNotice fills them.
            this.m_tableNotice.Rows.Add();
        }

        /// <summary>
        /// 告知内容データを削除します。
        /// </summary>
        private void EraseDataNotice()
        {
            // Row 0 is reset to empty data and type code 0, so when the data set brings no notice
            // rows the grid still shows one consistent blank row.
            DataRow row = this.m_tableNotice.Rows[0];
            row.ItemArray =
                new object[] { Data.Data.Empty, (ushort)0, Properties.Resources.CommonDefine_Arrow_Left, Data.Data.Empty, (ushort)0 };
        }

        /// <summary>
        /// 画面用データテーブルに取得したデータを設定します。
        /// </summary>
        private void DataToView()
        {
            // データヘルパの再生成
            if (this.m_dataHelper != null)
            {
                // The helper is disposed and rebuilt before each load so MakeData and
                // GetDisplayDataType work on a fresh instance; validation and paste repeat the
                // same pattern.
                this.m_dataHelper.Dispose();
                this.m_dataHelper = null;
            }
            this.m_dataHelper = new DataHelper();

            // 本画面用データの取得
            BL::BLInterface.NoTargetFormIF.GetData(this.JobID, this.RoutineType, this.ActionID, out this.m_dataSet);

            // DBデータを取得
            DataToViewNoTarget();
            // Header flags are applied first, then the notice row; both read the m_dataSet that
            // GetData has just filled.
            DataToViewNotice();
        }

        /// <summary>
        /// ゼロ件時アクション情報をビューに設定します。
        /// </summary>
        private void DataToViewNoTarget()
        {
            // Flags are applied only when the table exists with exactly one row; otherwise the
            // controls keep whatever values they had.
            DataTable table = this.m_dataSet.Tables["DB_NO_TARGET"];
            if ((null != table) && (1 == table.Rows.Count))
            {
                DataRow row = table.Rows[0];

                // 情報の表示
                this.SetNoTargetBehavior((ushort)row["NO_TRGT_BHVR_CD"]);
                // Each field is unboxed straight to ushort, which requires the column to hold
                // boxed ushort values; any other numeric type would throw InvalidCastException.
                this.SetNoTargetNotice((ushort)row["NO_TRGT_NTC_FG"]);
                this.SetNoTargetClear((ushort)row["NO_TRGT_CLR_FG"]);
                this.SetNoTargetInsert((ushort)row["NO_TRGT_INS_FG"]);
            }
        }

        /// <summary>
        /// 告知内容をテーブルに設定します。
        /// </summary>
        private void DataToViewNotice()
        {
            // 初期化
            this.EraseDataNotice();

            // データテーブルのチェック
            DataTable table = this.m_dataSet.Tables["DB_NTC_DAT"];
            // Without a DB_NTC_DAT table the blank row from EraseDataNotice stays in place.
            if (null != table)
            {
                // データ取得
                foreach (DataRow rowData in table.Rows)
                {
                    // 告知IDから、行IDを求める
                    int rowID = (ushort)rowData["NTC_ID"] - 1;
                    // NTC_ID is 1-based: NTC_ID 1 maps to index 0, the one row EnterPage created.
                    DataRow rowTable = this.m_tableNotice.Rows[rowID];

                    // 告知値
                    ushort dataDstCategory = (ushort)rowData["DST_CLS_CD"];
                    ushort dataDstTag = (ushort)rowData["DST_DT_TG_ID"];
                    ushort dataDstID = (ushort)rowData["DST_DT_ID"];
                    // The destination is built from category, tag and ID alone, with type 0 and an
                    // empty constant, whereas the source below also carries a type code and a
                    // constant string.
                    Data.Data dataDst = this.m_dataHelper.MakeData(dataDstCategory, dataDstTag, dataDstID, 0, string.Empty);
                    // The displayed type code is derived from the built data object, not read from
                    // the row, so it always matches what the data cell shows.
                    ushort dispDstDataType = this.m_dataHelper.GetDisplayDataType(dataDst, 0);

                    // 告知内容
                    ushort dataSrcCategory = (ushort)rowData["SRC_CLS_CD"];
                    ushort dataSrcTag = (ushort)rowData["SRC_DT_TG_ID"];
                    ushort dataSrcID = (ushort)rowData["SRC_DT_ID"];
                    ushort dataSrcType = (ushort)rowData["SRC_DT_TYP_CD"];
                    string dataSrcConst = (string)rowData["SRC_CNST"];
                    Data.Data dataSrc = this.m_dataHelper.MakeData(dataSrcCategory, dataSrcTag, dataSrcID, dataSrcType, dataSrcConst);
                    ushort dispSrcDataType = this.m_dataHelper.GetDisplayDataType(dataSrc, 0);

                    // ItemArray is assigned whole, in the column order fixed in
                    // InitializeGridNotice; the arrow column always receives the left-arrow
                    // resource text.
                    rowTable.ItemArray =
                        new object[] { dataDst, dispDstDataType, Properties.Resources.CommonDefine_Arrow_Left, dataSrc, dispSrcDataType };
                }
            }

            // 再描画
            this.m_gridNotice.Invalidate();
        }

        /// <summary>
        /// ゼロ件時アクション-コンボボックスに対して、DB値を設定します。
        /// </summary>
        /// <param name="noTargetBehavior">ゼロ件時アクション</param>
        private void SetNoTargetBehavior(ushort noTargetBehavior)
        {
            // Used both while loading and when SelectionChangingZeroNumberActionComboBox applies
            // an incoming value.
            this.m_comboBehavior.SelectedValue = noTargetBehavior;
        }

        /// <summary>
        /// 告知有無-チェックボックスに対して、DB値を設定します。
        /// </summary>
        /// <param name="noTargetNotice">告知有無</param>
        private void SetNoTargetNotice(ushort noTargetNotice)
        {
            // Only the value 1 counts as on; any other code, including 0, unchecks the box and
            // disables the grid.
            if (1 == noTargetNotice)
            {
                this.m_checkNotice.Checked = true;
                // The grid state is set here as well as in ChangeZeroNumberNotice because
                // CheckedChanged fires only when Checked really changes; if the box already held
                // this value the handler would not run and the grid could be left out of step.
                this.m_gridNotice.Enabled = true;
            }
            else
            {
                this.m_checkNotice.Checked = false;
                this.m_gridNotice.Enabled = false;
            }
        }

        /// <summary>
        /// 対象クリア有無-単一SELECT時-チェックボックスに対して、DB値を設定します。
        /// </summary>
        /// <param name="noTargetClear">対象クリア有無</param>
        private void SetNoTargetClear(ushort noTargetClear)
        {
            // Both clear boxes receive the same value, matching their shared NO_TRGT_CLR_FG field,
            // so whichever panel SetVisiblePanel reveals shows the loaded flag.
            if (1 == noTargetClear)
            {
                this.m_checkClearSelect.Checked = true;
                this.m_checkClearMultiSelect.Checked = true;
            }
            else
            {
                this.m_checkClearSelect.Checked = false;
                this.m_checkClearMultiSelect.Checked = false;
            }
        }

        /// <summary>
        /// 対象追加指定-UPDATE時-チェックボックスに対して、DB値を設定します。
        /// </summary>
        /// <param name="noTargetInsert">対象追加指定</param>
        private void SetNoTargetInsert(ushort noTargetInsert)
        {
            // 1 checks the insert option; any other value unchecks it.
            if (1 == noTargetInsert)
            {
                this.m_checkInsertUpdate.Checked = true;
            }
            else
            {
                this.m_checkInsertUpdate.Checked = false;
            }
        }

        /// <summary>
        /// ビューの内容をデータに設定します。
        /// </summary>
        private void ViewToData()
        {
            // Header flags and notice rows are written into m_dataSet first, then SetData passes
            // that whole data set to the business layer under the current keys.
            ViewToDataNoTarget();
            ViewToDataNotice();

            // 変更内容を更新
            BL::BLInterface.NoTargetFormIF.SetData(this.JobID, this.RoutineType, this.ActionID, this.m_dataSet);
        }

        /// <summary>
        /// ゼロ件時アクション情報を設定します。
        /// </summary>
        private void ViewToDataNoTarget()
        {
            DataTable table = this.m_dataSet.Tables["DB_NO_TARGET"];
            // Same one-row guard as DataToViewNoTarget; with no table, or with more than one row,
            // nothing is written back.
            if ((null != table) && (1 == table.Rows.Count))
            {
                DataRow row = table.Rows[0];

                // 情報の取得
                row["NO_TRGT_BHVR_CD"] = this.m_comboBehavior.SelectedValue;
                // The getters turn each box into 0 or 1 and decide, per DBComType, which box
                // supplies the flag.
                row["NO_TRGT_NTC_FG"] = this.GetNoTargetNotice();
                row["NO_TRGT_CLR_FG"] = this.GetNoTargetClear();
                row["NO_TRGT_INS_FG"] = this.GetNoTargetInsert();
            }
        }

        /// <summary>
        /// 告知データをテーブルから設定します。
        /// </summary>
        private void ViewToDataNotice()
        {
            DataTable table = this.m_dataSet.Tables["DB_NTC_DAT"];
            if (null != table)
            {
                // データ取得
                foreach (DataRow rowData in table.Rows)
                {
                    // 告知IDから、行IDを求める
                    int rowID = (ushort)rowData["NTC_ID"] - 1;
                    // Uses the same NTC_ID minus one mapping as DataToViewNotice, so each data-set
                    // row is written from the grid row it was loaded into.
                    DataRow rowTable = this.m_tableNotice.Rows[rowID];

                    // 告知値
                    Data.Data dataDstItem = (Data.Data)rowTable["UI_DST_DATA"];
                    // Only category, tag and ID of the destination are stored; no type or constant
                    // is written back for it.
                    rowData["DST_CLS_CD"] = dataDstItem.Category;
                    rowData["DST_DT_TG_ID"] = dataDstItem.Tag;
                    rowData["DST_DT_ID"] = dataDstItem.ID;

                    // 告知内容
                    Data.Data dataSrcItem = (Data.Data)rowTable["UI_SRC_DATA"];
                    rowData["SRC_CLS_CD"] = dataSrcItem.Category;
                    rowData["SRC_DT_TG_ID"] = dataSrcItem.Tag;
                    rowData["SRC_DT_ID"] = dataSrcItem.ID;
                    // The source also keeps its constant text, and its type code is recomputed by
                    // the static GetConstDataType from the data object instead of being read from
                    // UI_SRC_DATA_TYPE.
                    rowData["SRC_CNST"] = dataSrcItem.Value;
                    rowData["SRC_DT_TYP_CD"] = DataHelper.GetConstDataType(dataSrcItem, 0);
                }
            }
        }

        /// <summary>
        /// 告知有無-チェックボックスの値を取得します。
        /// </summary>
        /// <returns>告知有無</returns>
        private ushort GetNoTargetNotice()
        {
            // Checked gives 1, unchecked 0.
            ushort ret = 0;

            if (this.m_checkNotice.Checked)
            {
                ret = 1;
            }

            return ret;
        }

        /// <summary>
        /// 対象クリア有無-単一SELECT時-チェックボックスの値を取得します。
        /// </summary>
        /// <returns>対象クリア有無</returns>
        private ushort GetNoTargetClear()
        {
            // The box that supplies the clear flag depends on DBComType. Example: DBComType 5 with
            // the multi-select box checked gives 1; DBComType 3 with behavior 1 and the
            // single-select box checked gives 1, and with behavior 2 gives 0.
            ushort ret = 0;

            if (1 == this.DBComType)
            {
                if (this.m_checkClearSelect.Checked)
                {
                    ret = 1;
                }
            }
            else if (5 == this.DBComType)
            {
                if (this.m_checkClearMultiSelect.Checked)
                {
                    ret = 1;
                }
            }
            else
            {
                // For other access types the single-select box still holds the loaded flag, since
                // SetNoTargetClear set both boxes; it is kept unless the combo holds behavior 2.
                // The unboxing needs SelectedValue to be a boxed ushort.
                ushort behavior = (ushort)this.m_comboBehavior.SelectedValue;
                if ((2 != behavior) && this.m_checkClearSelect.Checked)
                {
                    ret = 1;
                }
            }

            return ret;
        }

        /// <summary>
        /// 対象追加指定-単一UPDATE時-チェックボックスの値を取得します。
        /// </summary>
        /// <returns>対象追加指定</returns>
        private ushort GetNoTargetInsert()
        {
            // Mirrors GetNoTargetClear: for DBComType 3 the insert box is read directly; for other
            // types its loaded value is kept only while the combo does not hold behavior 2.
            // Example: DBComType 1, behavior 2, box checked gives 0.
            ushort ret = 0;

            if (3 == this.DBComType)
            {
                if (this.m_checkInsertUpdate.Checked)
                {
                    ret = 1;
                }
            }
            else
            {
                ushort behavior = (ushort)this.m_comboBehavior.SelectedValue;
                if ((2 != behavior) && this.m_checkInsertUpdate.Checked)
                {
                    ret = 1;
                }
            }

            return ret;
        }

        /// <summary>
        /// ページが退場できる状態か調べます。
        /// </summary>
        /// <param name="pageData">Pageデータ</param>
        /// <returns>ページ退場可否(trueなら退場可 falseなら退場不可)</returns>
        public override bool CanLeavePage(PageData pageData)
        {
            // 編集中バルーン非表示
            HideBalloon();

            // OK不可起因に戻る用の一時退避
            bool ret = true;

            // ビューの内容をデータに判定する
            this.ViewToData();

            // 戻り値の判定
            if (PageResult.OK == this.m_workPageResult)
            {
                // OKの場合
                ret = this.CanLeavePageOK();
            }
            else
            {
                // Cancelの場合
                ret = this.CanLeavePageCancel();
            }

            // OK不可起因の判定
            if (false == ret)
            {
                // ViewToData above runs on both paths, so even a cancel first pushes the current
                // view through SetData before Cancel discards the working data. A refused leave
                // resets the recorded result to None so no stale OK or Cancel is kept while the
                // page stays open.
                this.m_workPageResult = PageResult.None;
            }

            // 戻り値の返却
            return ret;
        }

        /// <summary>
        /// データよりOK/キャンセルチェック失敗時にエラーとして採用する画面キーを配列で取得します。先頭の画面キーについてはメッセージ取得なしの場合のみ返却します。
        /// </summary>
        /// <returns>エラーとして登録する画面キーの配列(ErrorKeyInfo構造体)戻り値:FormKeys</returns>
        public override List<PageControl.FormKeys> GetErrorFromData()
        {
            // Builds two error keys. The first joins the GetActionErrorNote value, formatted as
            // upper-case hexadecimal, with JobID, RoutineType and ActionID; the second joins 256
            // in hex with JobID. Example: JobID 7 gives "100_7" as the second key.
            return new List<PageControl.FormKeys>()
            {
                new PageControl.FormKeys(string.Format("{0,0:X}_{1}_{2}_{3}",
                GetActionErrorNote(this.RoutineType), this.JobID, this.RoutineType, this.ActionID)),
                new PageControl.FormKeys(string.Format("{0,0:X}_{1}",
                256, this.JobID))
            };
        }

        /// <summary>
        /// ページ情報を設定用データソースに書き戻します。
        /// </summary>
        public override void FlushData()
        {
            // Pushes the current control values to the business layer without validating or
            // committing; CanLeavePageOK holds the only Commit call in this class.
            this.ViewToData();
        }

        /// <summary>
        /// データの再描画を行います。
        /// </summary>
        public override void LoadData()
        {
            this.DataToView();
        }

        /// <summary>
        /// ページが退場できる状態か(OK)調べます。
        /// </summary>
        /// <returns>ページ退場可否(trueなら退場可 falseなら退場不可)</returns>
        private bool CanLeavePageOK()
        {
            bool ret = true;

            // CheckData runs after CanLeavePage has already called ViewToData and SetData, and
            // Commit is reached only if every check passes.
            ret = this.CheckData();

            if (ret)
            {
                // 編集中情報に反映
                BL::BLInterface.NoTargetFormIF.Commit(this.JobID, this.RoutineType, this.ActionID, this.m_dataSet);
            }

            return ret;
        }

        /// <summary>
        /// 入力チェックを行う
        /// </summary>
        /// <returns></returns>
        private bool CheckData()
        {
            bool ret = true;
            // errParams starts as an empty data set so SetFocus below still receives a value when
            // the failure came from a tooltip rather than a business check.
            DataSet errParams = new DataSet();

            // 必須入力チェック
            if (!string.IsNullOrEmpty(this.m_toolTipBehavior.GetToolTip(this.m_comboBehavior)))
            {
                // Checks run in a fixed order and stop at the first failure: balloon text on the
                // behavior combo, then on each option box, then the two business checks. Non-empty
                // tooltip text means a change handler recorded a conflict that no later change has
                // cleared.
                MessageHelper.ShowError(this, this.m_toolTipBehavior.GetToolTip(this.m_comboBehavior));
                this.m_comboBehavior.Focus();
                ret = false;
            }
            else if (!string.IsNullOrEmpty(this.m_toolTipOptionSelect.GetToolTip(this.m_checkClearSelect)))
            {
                MessageHelper.ShowError(this, this.m_toolTipOptionSelect.GetToolTip(this.m_checkClearSelect));
                this.m_checkClearSelect.Focus();
                ret = false;
            }
            else if (!string.IsNullOrEmpty(this.m_toolTipOptionMultiSelect.GetToolTip(this.m_checkClearMultiSelect)))
            {
                MessageHelper.ShowError(this, this.m_toolTipOptionMultiSelect.GetToolTip(this.m_checkClearMultiSelect));
                this.m_checkClearMultiSelect.Focus();
                ret = false;
            }
            else if (!string.IsNullOrEmpty(this.m_toolTipOptionUpdate.GetToolTip(this.m_checkInsertUpdate)))
            {
                MessageHelper.ShowError(this, this.m_toolTipOptionUpdate.GetToolTip(this.m_checkInsertUpdate));
                this.m_checkInsertUpdate.Focus();
                ret = false;
            }
            else if (!BL::BLInterface.NoTargetFormIF.CheckNoTargetData(this.JobID, this.RoutineType, this.ActionID, out errParams))
            {
                // The business check fills errParams, which is shown with a fallback message and
                // then passed to SetFocus below.
                MessageHelper.ShowError(this, errParams, 0, Properties.Messages.DefaultToolErrorMsg_0065);
                ret = false;
            }
            else if (!BL::BLInterface.NoTargetFormIF.CheckTriggerAccessTypeCode(this.JobID, out errParams))
            {
                // CheckTriggerAccessTypeCode is keyed by JobID alone and runs only after the
                // action-level check has passed.
                MessageHelper.ShowError(this, errParams, 0, Properties.Messages.DefaultToolErrorMsg_0077);
                ret = false;
            }

            // フォーカスをセットする。
            if (!ret)
            {
                // SetFocus runs for every failure, including tooltip failures, where errParams is
                // still the empty set created above.
                this.SetFocus(errParams);
            }

            return ret;
        }

        /// <summary>
        /// ページが退場できる状態か(キャンセル)調べます。
        /// </summary>
        /// <returns>ページ退場可否(trueなら退場可 falseなら退場不可)</returns>
        private bool CanLeavePageCancel()
        {
            bool ret = true;
            // The confirmation is shown only when IsEditing reports changes; with none, the page
            // closes without asking.
            bool isEditing = this.IsEditing();

            if (isEditing)
            {
                // 画面が編集中の場合
                string message = Properties.Messages.ActionZeroNumberControl_ConfirmCancel;
                // Button2 is the default, so pressing Enter on the prompt keeps the page open
                // instead of discarding the edits.
                DialogResult result = MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                if (DialogResult.OK != result)
                {
                    ret = false;
                }
            }

            // Cancel is called only when leaving is allowed, so declining the prompt keeps the
            // working data for further editing.
            if (ret)
            {
                // 編集中情報を破棄
                BL::BLInterface.NoTargetFormIF.Cancel();
            }

            return ret;
        }

        /// <summary>
        /// ページ退場時に必要な処理を実行します。
        /// </summary>
        /// <param name="pageData">Pageデータ</param>
        public override void LeavePage(PageData pageData)
        {
            // Publishes the result recorded by the button handlers, or None if CanLeavePage
            // refused the last attempt.
            this.PageResult = this.m_workPageResult;
        }

        /// <summary>
        /// 画面が編集中であるかを判別します。
        /// </summary>
        /// <returns>編集中ならtrue,そうでなければfalse</returns>
        public override bool IsEditing()
        {
            // The non-short-circuit | always calls IsUpdatedTransactionData, even when m_editing
            // is already true.
            return this.m_editing | BL::BLInterface.NoTargetFormIF.IsUpdatedTransactionData();
        }

        /// <summary>
        /// OKボタン押下時の処理を行います
        /// </summary>
        private void ClickOKButton(object sender, EventArgs e)
        {
            // 戻り値設定してページ切り替え
            this.m_workPageResult = PageResult.OK;
            // The button only records OK and raises the close event; validation and Commit follow
            // in CanLeavePage, which reads m_workPageResult.
            this.OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// キャンセルボタン押下時の処理を行います
        /// </summary>
        private void ClickCancelButton(object sender, EventArgs e)
        {
            // 戻り値設定してページ切り替え
            this.m_workPageResult = PageResult.Cancel;
            // Records Cancel the same way; the confirm prompt and the discard run in
            // CanLeavePageCancel.
            this.OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// ゼロ件時アクションComboBox選択変更時の処理を行います。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント情報</param>
        private void SelectionChangingZeroNumberActionComboBox(object sender, CustomComboBoxSelectionChangingEventArgs e)
        {
            // Runs before the combo changes, so the current flags are read and then checked
            // against the incoming value rather than the old one.
            ushort nextSelectedValue = (ushort)e.NextSelectedValue;
            bool resultOK = true;
            string message = string.Empty;

            // DBアクセス種別から対象クリア有否,対象追加指定いずれかのチェックボタンが,チェックしているか確認する
            if ((1 == this.DBComType) || (5 == this.DBComType))
            {
                // DBアクセス種別がSELECT時と複数SELECT時
                ushort zeroClear = GetNoTargetClear();
                // For DBComType 1 and 5 the flag comes straight from the visible box. Example: box
                // checked and next value 2 gives zeroClear 1, and CanChangeZeroClear returns false
                // with the clear message.
                resultOK = CanChangeZeroClear(nextSelectedValue, zeroClear, out message);
            }
            else if (3 == this.DBComType)
            {
                // DBアクセス種別がUPDATE時
                ushort insertUpdate = GetNoTargetInsert();
                // For DBComType 3 the insert flag plays the same role; any other type skips both
                // checks and always succeeds.
                resultOK = CanChangeInsertUpdate(nextSelectedValue, insertUpdate, out message);
            }

            // チェックを通った場合
            this.SetNoTargetBehavior(nextSelectedValue);
            // The new value is applied even when the check fails; a failure only leaves balloon
            // text on the combo, which CheckData treats as a blocking error until a later
            // successful change clears it.
            this.m_editing = true;
            if (resultOK)
            {
                // On success all four tooltips are emptied, since any conflict they reported
                // involved this combo and one option box.
                m_toolTipBehavior.SetToolTip(this.m_comboBehavior, string.Empty);
                // 各選択項目のバルーン情報を初期化
                m_toolTipOptionSelect.SetToolTip(this.m_checkClearSelect, string.Empty);
                m_toolTipOptionMultiSelect.SetToolTip(this.m_checkClearMultiSelect, string.Empty);
                m_toolTipOptionUpdate.SetToolTip(this.m_checkInsertUpdate, string.Empty);
            }
            else
            {
                // チェックを通らない場合
                string caption = Properties.Resources.ActionOverflowControl_m_toolTipBehavior_Title;
                // On failure the conflict message is shown as a balloon on the behavior combo.
                MessageHelper.SetBalloon(this.m_comboBehavior, this.m_toolTipBehavior, caption, message);
            }
        }

        /// <summary>
        /// ゼロ件時アクション情報の値チェックを行う。
        /// </summary>
        /// <param name="noTargetBehavior">ゼロ件時アクション情報</param>
        /// <param name="zeroClear">対象クリア有無のチェックボタン情報</param>
        /// <param name="msg">エラーメッセージ</param>
        private bool CanChangeZeroClear(ushort noTargetBehavior, ushort zeroClear, out string msg)
        {
            bool result = true;
            msg = string.Empty;

            // The only conflict is behavior code 2 together with a set clear flag; every other
            // pair passes and leaves msg empty. Example: (2, 1) fails, while (2, 0) and (1, 1)
            // pass.
            if ((2 == noTargetBehavior) &&
                (1 == zeroClear))
            {
                msg = Properties.Messages.ActionZeroNumberControl_CannotChangeClear;
                result = false;
            }

            return result;
        }

        /// <summary>
        /// ゼロ件時アクション情報の値チェックを行う。
        /// </summary>
        /// <param name="noTargetBehavior">ゼロ件時アクション情報</param>
        /// <param name="insertUpdate">対象追加指定のチェックボタン情報</param>
        /// <param name="msg">エラーメッセージ</param>
        private bool CanChangeInsertUpdate(ushort noTargetBehavior, ushort insertUpdate, out string msg)
        {
            bool result = true;
            msg = string.Empty;

            // Same rule as CanChangeZeroClear for the insert flag: (2, 1) fails with the insert
            // message and every other pair passes.
            if ((2 == noTargetBehavior) &&
                (1 == insertUpdate))
            {
                msg = Properties.Messages.ActionZeroNumberControl_CannotChangeInsert;
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 告知有無-チェックボックスチェック変更時の処理を行います。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント情報</param>
        private void ChangeZeroNumberNotice(object sender, EventArgs e)
        {
            // The sender is cast to CheckBox, so this handler must stay wired to check boxes only;
            // the notice grid is usable only while the box is checked.
            bool enabled = ((CheckBox)sender).Checked;
            m_gridNotice.Enabled = enabled;
            this.m_editing = true;
        }

        /// <summary>
        /// 対象クリア有無-単一SELECT時-チェックボックスチェック変更時の処理を行います。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント情報</param>
        private void CheckedChangedCheckZeroClear(object sender, EventArgs e)
        {
            // Shared by both clear boxes, so the sender tells which one changed.
            CheckBox checkBox = (CheckBox)sender;
            bool resultOK = true;
            string Message = string.Empty;

            // ゼロ件時アクション情報にて値をチェック
            if (checkBox.Checked)
            {
                // Only checking a box is validated; unchecking always passes and clears the
                // balloons, since a cleared flag cannot conflict with behavior 2.
                ushort behavior = (ushort)this.m_comboBehavior.SelectedValue;
                resultOK = CanChangeZeroClear(behavior, 1, out Message);
            }

            if (resultOK)
            {
                // 各選択項目のバルーン情報を初期化
                m_toolTipBehavior.SetToolTip(this.m_comboBehavior, string.Empty);
                // The insert tooltip is left alone here, because this handler concerns only the
                // clear flags.
                m_toolTipOptionSelect.SetToolTip(this.m_checkClearSelect, string.Empty);
                m_toolTipOptionMultiSelect.SetToolTip(this.m_checkClearMultiSelect, string.Empty);
            }
            else
            {
                // チェックを通らない場合
                string caption = Properties.Resources.ActionZeroNumberControl_m_toolTipBehavior_Title;
                // The balloon goes on the box that belongs to the current DBComType; for other
                // access types the check can fail without any balloon being set.
                if (1 == this.DBComType)
                {
                    MessageHelper.SetBalloon(this.m_checkClearSelect, this.m_toolTipOptionSelect, caption, Message);
                }
                else if (5 == this.DBComType)
                {
                    MessageHelper.SetBalloon(this.m_checkClearMultiSelect, this.m_toolTipOptionMultiSelect, caption, Message);
                }
            }

            // 画面の編集中のフラグを更新
            this.m_editing = true;
        }

        /// <summary>
        /// 対象追加指定-単一UPDATE時-チェックボックスチェック変更時の処理を行います。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント情報</param>
        private void CheckedChangedCheckInsertRecord(object sender, EventArgs e)
        {
            // Reads m_checkInsertUpdate directly instead of the sender, as it is the only box
            // wired to this handler; only a newly checked state is validated.
            bool resultOK = true;
            string Message = string.Empty;

            // ゼロ件時アクション情報にて値をチェック
            if (m_checkInsertUpdate.Checked)
            {
                ushort behavior = (ushort)this.m_comboBehavior.SelectedValue;
                resultOK = CanChangeInsertUpdate(behavior, 1, out Message);
            }

            if (resultOK)
            {
                // 各選択項目のバルーン情報を初期化
                m_toolTipBehavior.SetToolTip(this.m_comboBehavior, string.Empty);
                // Clears the combo and insert tooltips; the clear-option tooltips are not touched.
                m_toolTipOptionUpdate.SetToolTip(this.m_checkInsertUpdate, string.Empty);
            }
            else
            {
                // チェックを通らない場合
                string caption = Properties.Resources.ActionZeroNumberControl_m_toolTipOptionUpdate_Title;
                MessageHelper.SetBalloon(this.m_checkInsertUpdate, this.m_toolTipOptionUpdate, caption, Message);
            }
            // The page is marked edited whether or not the check passed.
            this.m_editing = true;
        }

        /// <summary>
        /// グリッドセルの値が要求された場合、その値をハンドラに要求してセルへの表示を同期します。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント情報</param>
        private void CellValueNeededGridNotice(object sender, DataGridViewCellValueEventArgs e)
        {
            // 対象の行を取得
            DataRowView rowView = this.m_viewNotice[e.RowIndex];
            // The grid row index is resolved through m_viewNotice, so grid rows follow the view's
            // order, and the value is read from the table column named by the grid column's
            // DataPropertyName.
            DataRow row = rowView.Row;

            // GridViewに値を反映
            e.Value = row[this.m_gridNotice.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>
        /// セルの値が変更された場合、変更後の値を格納します。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント情報</param>
        private void CellValuePushedGridNotice(object sender, DataGridViewCellValueEventArgs e)
        {
            // 対象の行を取得
            DataRowView rowView = this.m_viewNotice[e.RowIndex];
            // Stores the committed value under the same column name; for the data columns
            // CellValidatingGridNotice has already checked and stored it by the time this runs.
            DataRow row = rowView.Row;

            // 変更後の値を格納
            row[this.m_gridNotice.Columns[e.ColumnIndex].DataPropertyName] = e.Value;

            // 再描画
            this.m_gridNotice.Invalidate();
        }

        /// <summary>
        /// GridViewのセルからフォーカスが離れたときのフォーカスを受け取っているセルの値を確定するために発生します。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント情報</param>
        private void CellValidatingGridNotice(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Only a dirty cell is checked, so leaving a cell without typing neither rebuilds the
            // helper nor re-validates.
            if (this.m_gridNotice.IsCurrentCellDirty)
            {
                // データヘルパの再生成
                if (this.m_dataHelper != null)
                {
                    this.m_dataHelper.Dispose();
                    this.m_dataHelper = null;
                }
                // A fresh helper is created before SetCellNotice computes the display type of the
                // new value.
                this.m_dataHelper = new DataHelper();

                // 対象の行を取得
                DataGridViewRow gridRow = this.m_gridNotice.Rows[e.RowIndex];
                // gridRow.Index equals e.RowIndex; the view row supplies the underlying table row.
                DataRowView rowView = this.m_viewNotice[gridRow.Index];
                DataRow row = rowView.Row;

                // ビューに反映する
                bool ret = this.SetCellNotice(e.ColumnIndex, row, e.FormattedValue, true);
                if (!ret)
                {
                    // Cancelling keeps the cell in edit mode, so an invalid value cannot be
                    // committed by moving focus away.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 指定セルにデータを設定します。
        /// </summary>
        /// <param name="columnIndex">カラムインデックス</param>
        /// <param name="row">行</param>
        /// <param name="formattedValue">チェック対象となるリソース文字列</param>
        /// <param name="withCheck">データチェックするかどうか</param>
        /// <returns>true=成功、false=失敗</returns>
        private bool SetCellNotice(int columnIndex, DataRow row, object formattedValue, bool withCheck)
        {
            // 編集可能かどうか判定
            if (!this.IsEnabledCellNotice(columnIndex, row))
            {
                // Non-editable columns report success, so callers that reach the type or arrow
                // columns skip them without an error.
                return true;
            }

            // データをチェック
            bool ret;
            // Typed and pasted input is validated; the clear paths pass false and write
            // Data.Data.Empty unchecked.
            if (withCheck)
            {
                ret = this.CheckItemGridNotice(formattedValue, columnIndex);
                // NG
                if (!ret)
                {
                    return ret;
                }
            }

            ret = true;

            // 変更された値をビューに反映する
            if (this.m_columnNoticeDstData.Index == columnIndex)
            {
                // 告知値
                Data.Data setData;
                // Only Data.Data values are stored; any other object leaves the row unchanged yet
                // still returns true and marks the page edited.
                if (formattedValue is Data.Data)
                {
                    setData = (Data.Data)formattedValue;

                    // ビューに反映する
                    row["UI_DST_DATA"] = setData;
                    // The type column is recomputed from the new data so the read-only type cell
                    // stays in step with the data cell.
                    row["UI_DST_DATA_TYPE"] = this.m_dataHelper.GetDisplayDataType(setData, 0);

                }
            }
            else if (this.m_columnNoticeSrcData.Index == columnIndex)
            {
                // 告知内容
                Data.Data setData;
                if (formattedValue is Data.Data)
                {
                    setData = (Data.Data)formattedValue;

                    // ビューに反映する
                    row["UI_SRC_DATA"] = setData;
                    row["UI_SRC_DATA_TYPE"] = this.m_dataHelper.GetDisplayDataType(setData, 0);

                }
            }

            // Every call that gets this far, clears included, sets the flag IsEditing reports.
            this.m_editing = true;

            return ret;
        }

        /// <summary>
        /// セル編集可能かどうかを判定します。
        /// </summary>
        /// <param name="columnIndex">カラムインデックス</param>
        /// <param name="row">行</param>
        /// <returns>true=許可、false=拒否</returns>
        private bool IsEnabledCellNotice(int columnIndex, DataRow row)
        {
            // 編集できない項目
            bool ret = false;

            // 編集できる項目
            if (this.m_columnNoticeDstData.Index == columnIndex)
            {
                // 告知値
                ret = true;
            }
            else if (this.m_columnNoticeSrcData.Index == columnIndex)
            {
                // 告知内容
                ret = true;
            }

            // Only the two data-selection columns are editable; the type and arrow columns,
            // read-only in the designer, are refused here as well.
            return ret;
        }

        /// <summary>
        /// 告知内容グリッドの値をチェックします
        /// </summary>
        /// <param name="value">チェック対象となるリソース文字列</param>
        /// <param name="columnIndex">カラムインデックス</param>
        /// <returns>チェック結果(成功=true、失敗=false)</returns>
        private bool CheckItemGridNotice(object value, int columnIndex)
        {
            // Each data column is checked against its own column object, which carries the
            // ColumnType and allowed data sources set in the designer; all other columns pass.
            if (this.m_columnNoticeDstData.Index == columnIndex)
            {
                // 告知値
                if (!DataCommon.CheckData(this.m_columnNoticeDstData, value))
                {
                    return false;
                }
            }
            else if (this.m_columnNoticeSrcData.Index == columnIndex)
            {
                // 告知内容
                if (!DataCommon.CheckData(this.m_columnNoticeSrcData, value))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// グリッドのキー入力時の処理を行います。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント情報</param>
        private void KeyDownGridNotice(object sender, KeyEventArgs e)
        {
            // Delete clears the selected cells rather than removing the row; Ctrl+V is detected by
            // masking Modifiers, so extra modifiers such as Shift still count.
            if (Keys.Delete == e.KeyCode)
            {
                // 消去
                this.ClearNotice();
            }
            else if (Keys.Control == (Keys.Control & e.Modifiers) && Keys.V == e.KeyCode)
            {
                // 貼り付け
                this.PasteNotice();
            }
        }

        /// <summary>
        /// コンテキストメニューが必要なときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント情報</param>
        private void CellContextMenuStripNeededGridNotice(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            // Header cells report row index -1, so only data cells get the menu, and not while a
            // cell is being edited.
            if ((0 <= e.RowIndex))
            {
                if (!this.m_gridNotice.IsCurrentCellInEditMode)
                {
                    // メニュー表示
                    e.ContextMenuStrip = this.m_menuNotice;
                }
            }
        }

        /// <summary>
        /// 告知内容グリッドのメニューの表示処理を行います。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント情報</param>
        private void OpeningMenuNotice(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// 編集クリック処理を行います。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント情報</param>
        private void ClickMenuEditNotice(object sender, EventArgs e)
        {
            // 編集
            this.m_gridAssistNotice.Edit();
        }

        /// <summary>
        /// コピーのクリック処理を行います。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント情報</param>
        private void ClickMenuCopyNotice(object sender, EventArgs e)
        {
            // コピー
            this.m_gridAssistNotice.Copy();
        }

        /// <summary>
        /// 貼り付けのクリック処理を行います。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント情報</param>
        private void ClickMenuPasteNotice(object sender, EventArgs e)
        {
            // 貼り付け
            this.PasteNotice();
        }

        /// <summary>
        /// 貼り付け処理を行います。
        /// </summary>
        private void PasteNotice()
        {
            // データヘルパの再生成
            if (this.m_dataHelper != null)
            {
                // Rebuilt before pasting because PasteCellNotice parses each value with the helper
                // and SetCellNotice uses it for display types.
                this.m_dataHelper.Dispose();
                this.m_dataHelper = null;
            }
            this.m_dataHelper = new DataHelper();

            // 貼り付け
            this.m_gridAssistNotice.Paste();

            // 再描画
            this.m_gridNotice.Invalidate();
        }

        /// <summary>
        /// セルに貼り付ける時の処理です。
        /// </summary>
        /// <param name="e">イベント情報</param>
        private void PasteCellNotice(PasteCellEventArgs e)
        {
            // 編集可能かどうか判定
            if (!this.IsEnabledCellNotice(e.ColumnIndex, e.Row))
            {
                // Non-editable cells are reported as handled so the rest of the paste continues.
                e.Result = true;
                return;
            }

            bool ret = true;

            // 貼り付ける値
            object resultValue = e.Value;

            // データオブジェクト
            if (this.m_columnNoticeDstData.Index == e.ColumnIndex || this.m_columnNoticeSrcData.Index == e.ColumnIndex)
            {
                Data.Data resultData;
                DataSet errParams;
                // Pasted values for the data columns are parsed into a Data.Data; a parse failure
                // shows the errors from TryParse and skips SetCellNotice.
                bool convertRet = this.m_dataHelper.TryParse(e.Value, out resultData, out errParams);
                if (!convertRet)
                {
                    MessageHelper.ShowError(this, errParams, string.Empty);
                    ret = false;
                }
                else
                {
                    resultValue = resultData;
                }
            }

            if (ret)
            {
                // 指定セルにデータを設定
                ret = this.SetCellNotice(e.ColumnIndex, e.Row, resultValue, true);

                // Parsing can succeed while the column check fails; that case builds its own error
                // set naming the column header and the pasted value.
                if (!ret)
                {
                    // エラー
                    string errWhere = MessageHelper.MakeErrorNote(
                        new object[] { this.m_gridNotice.Columns[e.ColumnIndex].HeaderText, e.Value });

                    // The using block disposes the error data set once it has been shown.
                    DataSet errParams = MessageHelper.MakeErrorSet(
                        21764ul, 0ul, new object[] { 0, String.Empty, errWhere });

                    using (errParams)
                    {
                        // エラー
                        MessageHelper.ShowError(this, errParams, string.Empty);
                    }
                }
            }

            // The result tells the assist whether this cell's paste succeeded.
            e.Result = ret;
        }

        /// <summary>
        /// 消去クリック処理を行います。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント情報</param>
        private void ClickMenuClearNotice(object sender, EventArgs e)
        {
            // 消去
            this.ClearNotice();
        }

        /// <summary>
        /// 消去処理を行います。
        /// </summary>
        private void ClearNotice()
        {
            // クリア
            this.m_gridAssistNotice.Clear(false);

            // 描画更新
            this.m_gridNotice.Invalidate();
        }

        /// <summary>
        /// セル単位のクリア処理を行います
        /// </summary>
        /// <param name="e">イベント情報</param>
        private void ClearCellNotice(ClearCellEventArgs e)
        {
            // Clearing writes Data.Data.Empty without checks, and SetCellNotice resets the
            // matching type column too.
            bool ret = true;

            // クリアするカラムを判定
            if (this.m_columnNoticeDstData.Index == e.ColumnIndex)
            {
                // 告知値
                ret = this.SetCellNotice(e.ColumnIndex, e.Row, Data.Data.Empty, false);
            }
            else if (this.m_columnNoticeSrcData.Index == e.ColumnIndex)
            {
                // 告知内容
                ret = this.SetCellNotice(e.ColumnIndex, e.Row, Data.Data.Empty, false);
            }

            e.Result = ret;
        }

        /// <summary>
        /// 行削除クリック処理を行います。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント情報</param>
        private void ClickMenuDeleteNotice(object sender, EventArgs e)
        {
            // 行を消去
            this.DeleteRowNotice();
        }

        /// <summary>
        /// 行消去処理を行います。
        /// </summary>
        private void DeleteRowNotice()
        {
            // 行クリア
            if (this.m_gridAssistNotice.IsDeleteMessage())
            {
                // 消去確認
                string message = Messages.Common_ConfirmDeleteRow;
                // The prompt appears only when IsDeleteMessage asks for it; Button2 is the
                // default, so Enter cancels the delete.
                DialogResult result = MessageHelper.ShowConfirm(
                    this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                // The row is cleared only on an explicit OK.
                if (DialogResult.OK == result)
                {
                    // 行消去
                    this.m_gridAssistNotice.Clear(true);

                    // 描画更新
                    this.m_gridNotice.Invalidate();
                }
            }
        }

        /// <summary>
        /// 行単位のクリア処理を行います
        /// </summary>
        /// <param name="row">行</param>
        private bool ClearRowNotice(DataRow row)
        {
            bool ret = true;

            // 行消去
            ret = this.SetCellNotice(this.m_columnNoticeDstData.Index, row, Data.Data.Empty, false);

            // The source column is cleared only if clearing the destination succeeded; neither
            // call validates.
            if (ret)
            {
                ret = this.SetCellNotice(this.m_columnNoticeSrcData.Index, row, Data.Data.Empty, false);
            }


            return ret;
        }

        /// <summary>
        /// バルーン表示非表示切替
        /// </summary>
        public override void SwitchShowBalloon()
        {
            // Each tooltip is switched together with the control its balloon belongs to.
            MessageHelper.SwitchShowBalloon(m_comboBehavior, m_toolTipBehavior);
            MessageHelper.SwitchShowBalloon(m_checkClearSelect, m_toolTipOptionSelect);
            MessageHelper.SwitchShowBalloon(m_checkInsertUpdate, m_toolTipOptionUpdate);
            MessageHelper.SwitchShowBalloon(m_checkClearMultiSelect, m_toolTipOptionMultiSelect);
        }

        /// <summary>
        /// バルーン隠す
        /// </summary>
        public override void HideBalloon()
        {
            // バルーン表示情報の初期化
            m_toolTipBehavior.Tag = false;
            // Every Tag is set back to false, the value Initialize assigns, before
            // SwitchShowBalloon runs on all four tooltips.
            m_toolTipOptionSelect.Tag = false;
            m_toolTipOptionUpdate.Tag = false;
            m_toolTipOptionMultiSelect.Tag = false;
            SwitchShowBalloon();
        }

        /// <summary>
        /// アクションGUIDを取得・設定する
        /// </summary>
        public ushort ActionID { get; set; }

        /// <summary>
        /// ジョブGUIDを取得・設定する
        /// </summary>
        public ushort JobID { get; set; }

        /// <summary>
        /// ルーチンタイプを取得・設定する
        /// </summary>
        public ushort RoutineType { get; set; }

        /// <summary>
        /// DBアクセス種別を取得・設定する
        /// </summary>
        public ushort DBComType { get; set; }
    }
}
