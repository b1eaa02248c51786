/*
 * Edits one access-server record on a page. EnterPage asks ServerFormIF to create or load the
 * record's DataSet. DataToView copies its row into the controls, and ViewToData copies the
 * controls back and hands the set to ServerFormIF.SetData before every check, dialog or commit.
 * Combo selections go through SetServerType, SetAccessType and SetDBType, which raise an ignore
 * flag so the matching SelectionChanging handler stays idle while ChangeView enables, disables,
 * shows or hides fields from the three selections. The OK and Cancel buttons only record
 * m_workPageResult and raise OnPageClosed; CanLeavePage then validates and commits, or confirms
 * and discards, and five string fields remember one port per access/DB combination.
 */
using System;
using System.Windows.Forms;
using System.Data;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Online;
using System.Collections.Generic;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessServer
{
    /// <summary>
    /// アクセスサーバ設定コントロール
    /// </summary>
    public partial class AccessServerSettingControl : PageControl
    {
        /// <summary>
        /// 本ページの終了理由
        /// </summary>
        PageResult m_workPageResult;

        /// <summary>
        /// データセット
        /// </summary>
        DataSet m_dataSet;

        /// <summary>
        /// サーバ種別による表示制御の際にイベントを無視するメンバ変数
        /// </summary>
        private bool m_ignoreChangedServerType;

        /// <summary>
        /// アクセス方式による表示制御の際にイベントを無視するメンバ変数
        /// </summary>
        private bool m_ignoreChangedAccessType;

        /// <summary>
        /// DBの種類による表示制御の際にイベントを無視するメンバ変数
        /// </summary>
        private bool m_ignoreChangedDBType;

        /// <summary>
        /// ポート番号(サービス用)
        /// </summary>
        private string m_portService = "5112";

        /// <summary>
        /// ポート番号(Oracle用)
        /// </summary>
        private string m_portDirectDBOracle = "1521";

        /// <summary>
        /// ポート番号(SQL Server用)
        /// </summary>
        private string m_portDirectDBSQLServer = "1433";

        /// <summary>
        /// ポート番号(MySQL用)
        /// </summary>
        private string m_portDirectDBMySQL = "3306";

        /// <summary>
        /// ポート番号(PostgreSQL用)
        /// </summary>
        private string m_portDirectDBPostgreSQL = "5432";

        /// <summary>
        /// 編集中フラグ
        /// </summary>
        private bool m_editing;

        /// <summary>
        /// システムサーバ編集フラグダイアログ編集と表示用フラグ
        /// </summary>
        private bool m_EditAddFlg;

        /// <summary>
        /// システムサーバ登録ダイアログ取得情報表示フラグ
        /// </summary>
        private bool m_GetInfoFlg;

        /// <summary>
        /// 項目などの情報からコントロールを生成・初期化します。
        /// </summary>
        public AccessServerSettingControl()
        {
            // InitializeComponent must run first, because Initialize reads the designer-created
            // controls (buttons, combos, text boxes) and would meet null fields if the two calls
            // were swapped.
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            // 確定ボタンと取消ボタンを設定する
            AcceptButton = m_buttonOK;
            // The ID, Order and FormKeyList resets below are defaults; a caller that opens an
            // existing record or passes source pages overwrites them after construction and before
            // EnterPage.
            CancelButton = m_buttonCancel;

            // ID番号を初期化
            ID = 0;

            // 表示順序を初期化
            Order = 0;

            // 引用元のページを初期化
            FormKeyList = new List<FormKeys>();

            // フラグの初期化
            m_ignoreChangedServerType = false;
            m_ignoreChangedAccessType = false;
            m_ignoreChangedDBType = false;

            // コンボボックス初期化
            AccessServerCommon.SetComboServerType(m_comboServerType);
            // The server-type and access-type combos are filled here, but the DB-type combo is
            // filled only in LoadResource. Every later cast of SelectedValue to ushort or decimal
            // needs the combo to hold a selection first, so LoadResource must run before
            // EnterPage.
            AccessServerCommon.SetComboAccessType(m_comboAccessType);

            // 表示するアイコン
            m_pictureDB.Visible = false;
            // Both icons start hidden; ChangeView later shows exactly one of them, the App icon
            // for the App server type and the DB icon for every other server type.
            m_pictureApp.Visible = false;

            // 文字数制限
            m_textAccessServerName.MaxLength = ItemHelper.GetMaxLength(BLColumn.AccessServer.ColumnAccessServerName);
            // Some length keys are BLColumn constants and others are literal strings such as
            // "SERVER_COMMENT". The same literals are passed to ItemHelper.CheckEditing,
            // CheckEdited and GetPreferredValue further down, so a key renamed here must be
            // renamed at every one of those calls.
            m_textComment.MaxLength = ItemHelper.GetMaxLength("SERVER_COMMENT");
            m_numericUpDownPortNo.MaxLength = ItemHelper.GetMaxLength("SERVER_PORT_NUMBER");
            m_numericUpDownTimeout.MaxLength = ItemHelper.GetMaxLength("SERVER_TIMEOUT");
            m_numericUpDownDBTimeout.MaxLength = ItemHelper.GetMaxLength("DB_TIMEOUT");
            m_textDataSourceName.MaxLength = ItemHelper.GetMaxLength(BLColumn.AccessServer.ColumnDataSourceName);
            m_textUserName.MaxLength = ItemHelper.GetMaxLength(BLColumn.AccessServer.ColumnUserName);
            m_textPassword.MaxLength = ItemHelper.GetMaxLength(BLColumn.AccessServer.ColumnPassword);

            // ページコントロール情報の初期化
            m_control = new List<ControlField>() {
                new ControlField(BLColumn.AccessServer.ColumnAccessServerName, m_textAccessServerName),
                new ControlField(BLColumn.AccessServer.ColumnComment, m_textComment),
                new ControlField(BLColumn.AccessServer.ColumnServerType, m_comboServerType),
                new ControlField(BLColumn.AccessServer.ColumnAccessType, m_comboAccessType),
                new ControlField(BLColumn.AccessServer.ColumnIPAddress, m_ipAddress),
                new ControlField(BLColumn.AccessServer.ColumnPortNo, m_numericUpDownPortNo),
                new ControlField(BLColumn.AccessServer.ColumnTimeout, m_numericUpDownTimeout),
                new ControlField(BLColumn.AccessServer.ColumnDBTimeout, m_numericUpDownDBTimeout),
                new ControlField(BLColumn.AccessServer.ColumnDataSourceName, m_textDataSourceName),
                new ControlField(BLColumn.AccessServer.ColumnUserName, m_textUserName),
                new ControlField(BLColumn.AccessServer.ColumnPassword, m_textPassword),
                new ControlField(BLColumn.AccessServer.ColumnDBType, m_comboDBType),
            };
        }

        /// <summary>
        /// リソースを読み込み準備完了にします。
        /// </summary>
        public override void LoadResource()
        {
            // IsProcedure is an ordinary auto-property, so it must be set before LoadResource is
            // called; the DB-type list is chosen once here and is not refilled if the flag changes
            // later.
            if (IsProcedure)
            {
                AccessServerCommon.SetComboDBType_ParentProcedure(m_comboDBType);
            }
            else
            {
                AccessServerCommon.SetComboDBType(m_comboDBType);
            }
            System.Resources.ResourceManager rm = Properties.Resources.ResourceManager;
            // Passes the project's resource manager together with this control to ResourceHelper,
            // after the DB-type combo has been filled.
            ResourceHelper.LoadResource(rm, this);
        }

        /// <summary>
        /// 本ページの処理開始に呼び出されます。
        /// </summary>
        /// <param name="pageData">ページ中継データ</param>
        public override void EnterPage(PageData pageData)
        {
            // サーバ名称を初期化する。
            string accessServerName = string.Empty;
            // These defaults are passed to ServerFormIF.Init on every call, but for an existing
            // record (ID not 0) they are left at empty name, order 0 and the DB server type.
            ushort order = 0;
            ushort serverType = Common.CommonDefine.ServerType.DB;
            // ID 0 marks a new record: the caller leaves ID at its default to add a server and
            // sets it beforehand to edit one.
            if (ID == 0)
            {
                // The editor proposes a name for the new server, and the page's Order is used as
                // its display order.
                AccessServerEditor editor = new AccessServerEditor(this);
                accessServerName = editor.GetPreferredAccessServerName();
                order = Order;

                // ダイアログから渡ってきたサーバ編集タイプを設定
                if (EditAddWindow)
                {
                    // Only an add dialog (EditAddWindow true) overrides the DB default, with the
                    // server type the dialog passed in through ServerType.
                    serverType = ServerType;
                }
            }

            // 編集対象データ作成
            DataSet blDataSet;
            // Init gets the ID (0 for new), the proposed name, order and server type, and returns
            // the record's DataSet through the out parameter.
            ServerFormIF.Init(ID, out blDataSet, accessServerName, order, serverType);

            // 新規の場合は取得したデータセットからIDを取得する
            if (ID == 0)
            {
                // For a new record the ID assigned by Init is read back from the AccessServer
                // table. Each row overwrites ID, so the last row wins; with no rows ID stays 0.
                using (DataTable blSrvTable = blDataSet.Tables[BLColumn.AccessServer.TableAccessServer])
                {
                    // 先頭行が取得できればOK
                    foreach (DataRow blSrvRow in blSrvTable.Rows)
                    {
                        // The cast needs the column to hold a boxed ushort; any other boxed type
                        // throws InvalidCastException at this point.
                        ID = (ushort)blSrvRow[BLColumn.AccessServer.ColumnAccessServerID];
                    }
                }
            }

            // 画面表示の準備
            DataToView();

            // 編集中フラグを解除する
            m_editing = false;
        }

        /// <summary>
        /// データを表示に反映する(データ→画面)
        /// </summary>
        private void DataToView()
        {
            // 編集対象データ取得
            ServerFormIF.GetData(ID, out m_dataSet);

            // 編集対象テーブルの行数分はループ
            DataTable blServerTable = m_dataSet.Tables[BLColumn.AccessServer.TableAccessServer];
            // Each row overwrites every control, so with several rows the last one is shown. With
            // no rows the controls keep whatever they held before, and SetRetainingPortNo still
            // stores the current port text.
            foreach (DataRow blRow in blServerTable.Rows)
            {
                m_textAccessServerName.Text = (string)blRow[BLColumn.AccessServer.ColumnAccessServerName];

                m_textComment.Text = (string)blRow[BLColumn.AccessServer.ColumnComment];

                // システムサーバ編集フラグダイアログから渡ってきた情報を設定
                if (EditAddWindow == false)
                {
                    // 既存なら既存のデータからサーバ種別を設定
                    this.SetServerType((ushort)blRow[BLColumn.AccessServer.ColumnServerType]);
                }
                else
                {
                    // ダイアログから渡ってきたサーバ編集タイプを設定
                   SetServerType(ServerType);
                }

                // Each of the three setters calls ChangeView, which reads all three combos. Until
                // SetDBType runs, the access and DB combos may still show earlier selections; the
                // final ChangeView in SetDBType leaves the view matching the whole row.
                this.SetAccessType((ushort)blRow[BLColumn.AccessServer.ColumnAccessType]);

                m_ipAddress.IPText = (string)blRow[BLColumn.AccessServer.ColumnIPAddress];

                // The port and both timeouts are stored as ushort and shown as plain decimal text,
                // while the DB type is stored as decimal.
                m_numericUpDownPortNo.Text = ((ushort)blRow[BLColumn.AccessServer.ColumnPortNo]).ToString();

                m_numericUpDownTimeout.Text = ((ushort)blRow[BLColumn.AccessServer.ColumnTimeout]).ToString();

                m_numericUpDownDBTimeout.Text = ((ushort)blRow[BLColumn.AccessServer.ColumnDBTimeout]).ToString();

                m_textDataSourceName.Text = (string)blRow[BLColumn.AccessServer.ColumnDataSourceName];

                m_textUserName.Text = (string)blRow[BLColumn.AccessServer.ColumnUserName];

                m_textPassword.Text = (string)blRow[BLColumn.AccessServer.ColumnPassword];

                this.SetDBType((decimal)blRow[BLColumn.AccessServer.ColumnDBType]);

                // The notice column is never edited directly on this page; it is shown read-only
                // as text, and only EditNotice changes it, through the notice dialog.
                m_textNotice.Text = this.MakeNoticeText(blRow);
            }
            // Runs after all three combos are set, so the port shown is remembered under the
            // current combination. For example, with access type Service the shown port text goes
            // into m_portService.
            SetRetainingPortNo();
        }

        /// <summary>
        /// データを保持する(画面→データ)
        /// </summary>
        private void ViewToData()
        {
            // 編集対象テーブルの行数分はループ
            DataTable blServerTable = m_dataSet.Tables[BLColumn.AccessServer.TableAccessServer];
            // Writes the screen into every row of the AccessServer table, then hands the whole set
            // to ServerFormIF.SetData. CanLeavePage, CanChangeUpdate, EditNotice and
            // ClickButtonCommu all call this first, so ServerFormIF sees the screen's current
            // values.
            foreach (DataRow blRow in blServerTable.Rows)
            {
                blRow[BLColumn.AccessServer.ColumnAccessServerName] = m_textAccessServerName.Text;
                blRow[BLColumn.AccessServer.ColumnComment] = m_textComment.Text;
                // Both combo casts need a selection; a combo with no selected value makes these
                // casts fail.
                blRow[BLColumn.AccessServer.ColumnServerType] = (ushort)m_comboServerType.SelectedValue;
                blRow[BLColumn.AccessServer.ColumnAccessType] = (ushort)m_comboAccessType.SelectedValue;
                blRow[BLColumn.AccessServer.ColumnIPAddress] = m_ipAddress.IPText;
                // Empty or unparsable port text leaves the stored port unchanged. For example
                // "70000" exceeds ushort, so TryParse returns false and the column keeps its
                // previous value.
                if (!string.IsNullOrEmpty(m_numericUpDownPortNo.Text))
                {
                    ushort result = 0;
                    if (ushort.TryParse(m_numericUpDownPortNo.Text, out result))
                    {
                        blRow[BLColumn.AccessServer.ColumnPortNo] = result;
                    }
                }
                if (!string.IsNullOrEmpty(m_numericUpDownTimeout.Text))
                {
                    // Unlike the port, both timeouts use ushort.Parse, so non-empty text that is
                    // not a ushort throws instead of being skipped; empty text leaves the column
                    // unchanged.
                    blRow[BLColumn.AccessServer.ColumnTimeout] = ushort.Parse(m_numericUpDownTimeout.Text);
                }
                if (!string.IsNullOrEmpty(m_numericUpDownDBTimeout.Text))
                {
                    blRow[BLColumn.AccessServer.ColumnDBTimeout] = ushort.Parse(m_numericUpDownDBTimeout.Text);
                }
                blRow[BLColumn.AccessServer.ColumnDataSourceName] = m_textDataSourceName.Text;
                blRow[BLColumn.AccessServer.ColumnUserName] = m_textUserName.Text;
                blRow[BLColumn.AccessServer.ColumnPassword] = m_textPassword.Text;
                // The DB type is written back as decimal, matching the decimal cast in DataToView
                // and the decimal literals compared in ChangeView.
                blRow[BLColumn.AccessServer.ColumnDBType] = (decimal)m_comboDBType.SelectedValue;
            }

            // 編集対象データ保持
            ServerFormIF.SetData(ID, m_dataSet);
        }

        /// <summary>
        /// サーバ種別の保持データを表示に反映する(データ→画面)
        /// サーバ種別コンボボックスのイベントで処理するのを無視する
        /// </summary>
        private void SetServerType(ushort serverType)
        {
            // The flag makes SelectionChangingComboBoxServerType do nothing if assigning
            // SelectedValue raises its event, so loading data neither runs CanChangeUpdate nor
            // marks the page as edited. The flag is cleared only after ChangeView finishes.
            this.m_ignoreChangedServerType = true;
            m_comboServerType.SelectedValue = serverType;
            this.ChangeView();
            this.m_ignoreChangedServerType = false;
        }

        /// <summary>
        /// アクセス方式の保持データを表示に反映する(データ→画面)
        /// アクセス方式コンボボックスのイベントで処理するのを無視する
        /// </summary>
        private void SetAccessType(ushort accessType)
        {
            // Same guard for the access-type handler, which would otherwise reset the port text
            // and normalize the DB timeout while data is being loaded.
            this.m_ignoreChangedAccessType = true;
            m_comboAccessType.SelectedValue = accessType;
            this.ChangeView();
            this.m_ignoreChangedAccessType = false;
        }

        /// <summary>
        /// DBの種類の保持データを表示に反映する(データ→画面)
        /// DBの種類コンボボックスのイベントで処理するのを無視する
        /// </summary>
        private void SetDBType(decimal dbType)
        {
            // Same guard for the DB-type handler, which would otherwise run CanChangeUpdate and
            // restore a remembered port while data is being loaded.
            this.m_ignoreChangedDBType = true;
            m_comboDBType.SelectedValue = dbType;
            this.ChangeView();
            this.m_ignoreChangedDBType = false;
        }

        /// <summary>
        /// 画面を制御する
        /// </summary>
        private void ChangeView()
        {
            // App is the only server type tested; every other value, including DB, takes the else
            // branch.
            ushort serverType = (ushort)m_comboServerType.SelectedValue;

            // サーバ種別が「アプリ」なら
            if (serverType == Common.CommonDefine.ServerType.App)
            {
                // For an App server the access type and DB timeout cannot be edited, and the App
                // caption replaces the DB caption over the detail section.
                m_labelAccessType.Enabled = false;
                m_comboAccessType.Enabled = false;
                m_labelDBTimeout.Enabled = false;
                m_numericUpDownDBTimeout.Enabled = false;
                m_labelDBTimeoutUnit.Enabled = false;
                m_labelCaptionDetailDB.Visible = false;
                m_labelCaptionDetailApp.Visible = true;

                // The access type still decides which of the two overlapping labels (data source
                // name or service database name) is visible, though in App mode both are disabled
                // along with the text box.
                ushort accessType = (ushort)m_comboAccessType.SelectedValue;
                if (Common.CommonDefine.AccessType.Service == accessType)
                {
                    m_labelDataSourceName.Visible = true;
                    m_labelDataSourceName.Enabled = false;
                    m_labelServiceDatabaseName.Visible = false;
                }
                else
                {
                    m_labelServiceDatabaseName.Visible = true;
                    m_labelServiceDatabaseName.Enabled = false;
                    m_labelDataSourceName.Visible = false;
                }
                // User name and password stay enabled for both server types; only the data source
                // name and DB type are locked for App.
                m_textDataSourceName.Enabled = false;
                m_labelUserName.Enabled = true;
                m_textUserName.Enabled = true;
                m_labelPassword.Enabled = true;
                m_textPassword.Enabled = true;
                m_labelDBType.Enabled = false;
                m_comboDBType.Enabled = false;
                // The DB note panel is only for DB servers, so it is always hidden in App mode.
                m_panelDBNote.Visible = false;

                m_pictureApp.Visible = true;
                m_pictureDB.Visible = false;
            }
            else
            {
                // For DB servers the access type is editable, and it drives the DB-timeout field
                // and the label choice below.
                m_labelAccessType.Enabled = true;
                m_comboAccessType.Enabled = true;

                ushort accessType = (ushort)m_comboAccessType.SelectedValue;
                // The DB timeout is editable only when the access type is not Service; this
                // matches CheckDBTimeout, which validates it only for DirectDB.
                if (Common.CommonDefine.AccessType.Service == accessType)
                {
                    m_labelDBTimeout.Enabled = false;
                    m_numericUpDownDBTimeout.Enabled = false;
                    m_labelDBTimeoutUnit.Enabled = false;
                }
                else
                {
                    m_labelDBTimeout.Enabled = true;
                    m_numericUpDownDBTimeout.Enabled = true;
                    m_labelDBTimeoutUnit.Enabled = true;
                }

                m_labelCaptionDetailDB.Visible = true;
                m_labelCaptionDetailApp.Visible = false;

                // The two labels sit at the same location, so exactly one is made visible and
                // enabled here.
                if (Common.CommonDefine.AccessType.Service == accessType)
                {
                    m_labelDataSourceName.Visible = true;
                    m_labelDataSourceName.Enabled = true;
                    m_labelServiceDatabaseName.Visible = false;
                }
                else
                {
                    m_labelServiceDatabaseName.Visible = true;
                    m_labelServiceDatabaseName.Enabled = true;
                    m_labelDataSourceName.Visible = false;
                }
                m_textDataSourceName.Enabled = true;
                m_labelUserName.Enabled = true;
                m_textUserName.Enabled = true;
                m_labelPassword.Enabled = true;
                m_textPassword.Enabled = true;
                m_labelDBType.Enabled = true;
                m_comboDBType.Enabled = true;

                // MySQL または PostgreSQL なら注意書きを表示
                decimal dbType = (decimal)m_comboDBType.SelectedValue;
                // The note panel appears for DB type 40000m or 50000m only; these are the same
                // literals the port helpers and CheckDataSourceName compare against.
                if (40000m == dbType
                    || 50000m == dbType)
                {
                    m_panelDBNote.Visible = true;
                }
                else
                {
                    m_panelDBNote.Visible = false;
                }

                m_pictureDB.Visible = true;
                m_pictureApp.Visible = false;
            }
        }

        /// <summary>
        /// 編集結果からテーブルの通知表現を作成する(データ→データ)
        /// </summary>
        /// <param name="blRow">編集対象テーブルの1行</param>
        /// <returns>通知表現</returns>
        private string MakeNoticeText(DataRow blRow)
        {
            string noticeText = string.Empty;
            // The notice column is cast to ushort; 1 gives the "use" resource text and every other
            // value, such as 0 or 2, gives the "not use" text.
            ushort blErrNtcFg = (ushort)blRow[BLColumn.AccessServer.ColumnNotice];

            if (1 == blErrNtcFg)
            {
                noticeText = Resources.CommonDefine_UseNotice_Use;
            }
            else
            {
                noticeText = Resources.CommonDefine_UseNotice_NotUse;
            }
            return noticeText;
        }

        /// <summary>
        /// 本ページを離れてよいかを判定します。
        /// </summary>
        /// <param name="pageData">ページ中継データ</param>
        /// <returns>本ページを離れてよければ<c>true</c>、さもなければ<c>false</c></returns>
        public override bool CanLeavePage(PageData pageData)
        {
            // ツールチップを非表示
            HideBalloon();

            // 離脱可能とする
            bool canLeave = true;

            // 画面の編集を保持
            ViewToData();

            // 確定であればチェック処理を行い、それ以外は破棄の確認を行う
            if (PageResult.OK == m_workPageResult)
            {
                // By this point HideBalloon and ViewToData have run, so the checks and the commit
                // use the screen's values. Only an OK result validates and commits; every other
                // value, including a result never set by a button, goes through the discard path.
                canLeave = CanLeavePageOK();
            }
            else
            {
                canLeave = CanLeavePageCancel();
            }
            // A refused leave resets the result to None. The next leave attempt not started by the
            // OK button therefore goes through the discard confirmation instead of validation.
            if (!canLeave)
            {
                m_workPageResult = PageResult.None;
            }

            // 離脱可能か結果を返す
            return canLeave;
        }

        /// <summary>
        /// 本ページを離れてもよいか判定する(確定の場合)。
        /// </summary>
        /// <returns>本ページを離れてもよければ<c>true</c>、さもなければ<c>false</c></returns>
        private bool CanLeavePageOK()
        {
            // 本ページを離れてもよいかを判定
            bool canLeave = CheckSetting();

            // エラーがなかった場合
            if (canLeave)
            {
                // 編集内容をテーブルへ反映
                ServerFormIF.Commit(ID, m_dataSet);
            }

            return canLeave;
        }

        /// <summary>
        /// 設定の整合性をチェックする
        /// </summary>
        /// <returns>整合性があればtrue</returns>
        private bool CheckSetting()
        {
            // The else-if chain stops at the first failing check, so one attempt shows exactly one
            // error. The order is name, access/DB-type pair, IP address, port, timeout, DB
            // timeout, data source name, server-update check, duplicate-name check.
            bool canLeave = true;

            // エラー時の処理で非表示にするID情報
            ushort[] ids = { ID };

            // サーバ名称
            DataSet ds;
            // The whole name is checked with CheckEdited; keystrokes were already filtered by
            // CheckEditing in the TextChanging handler.
            if (!ItemHelper.CheckEdited(BLColumn.AccessServer.ColumnAccessServerName, m_textAccessServerName.Text))
            {
                string itemName = MessageHelper.MakeErrorNote(m_labelAccessServerName.Text);
                // The error set carries the label's text, wrapped by MakeErrorNote, as the item
                // name, so the message names the field that failed.
                ds = MessageHelper.MakeErrorSet(MessageDefine.ERRCODE_21766, 0, 0, string.Empty, itemName);
                MessageHelper.ShowError(this, ds);

                m_textAccessServerName.Focus();

                canLeave = false;
            }
            // アクセス方式とDBの種類
            else if (!CheckAccessTypeDBType())
            {
                // Fails only for the DirectDB access type combined with a DB type that IsAccess
                // accepts; see CheckAccessTypeDBType.
                ds = MessageHelper.MakeErrorSet(MessageDefine.ERRCODE_22040, 0);
                MessageHelper.ShowError(this, ds);

                m_comboAccessType.Focus();

                canLeave = false;
            }
            // IPアドレス
            else if (!CheckIPAdress(out ds))
            {
                // CheckIPAdress has already built the error set for the blank or malformed case,
                // so it is shown unchanged.
                MessageHelper.ShowError(this, ds);

                m_ipAddress.Focus();

                canLeave = false;
            }
            // ポート番号
            else if (!ItemHelper.CheckEdited("SERVER_PORT_NUMBER", m_numericUpDownPortNo.Text))
            {
                ds = MessageHelper.MakeErrorSet(MessageDefine.ERRCODE_22030, 0);
                MessageHelper.ShowError(this, ds);

                m_numericUpDownPortNo.Focus();

                canLeave = false;
            }
            // タイムアウト
            else if (!ItemHelper.CheckEdited("SERVER_TIMEOUT", m_numericUpDownTimeout.Text))
            {
                ds = MessageHelper.MakeErrorSet(MessageDefine.ERRCODE_22031, 0);
                MessageHelper.ShowError(this, ds);

                m_numericUpDownTimeout.Focus();

                canLeave = false;
            }
            // DBタイムアウト
            else if (!CheckDBTimeout())
            {
                ds = MessageHelper.MakeErrorSet(MessageDefine.ERRCODE_22041, 0);
                MessageHelper.ShowError(this, ds);

                m_numericUpDownDBTimeout.Focus();

                canLeave = false;
            }
            // データソース名称・サービス・データベース名称(接続方式がODBC)
            else if (!CheckDataSourceName())
            {
                // One text box serves two meanings, so the error code follows the access type:
                // Service reports ERRCODE_20802 and any other access type reports ERRCODE_22042.
                ushort accessType = (ushort)m_comboAccessType.SelectedValue;
                if (Common.CommonDefine.AccessType.Service == accessType)
                {
                    // The default message text for the code is looked up in ERRCODE2DEFMSG and
                    // passed to ShowError as an extra argument.
                    string warningName = MessageDefine.ERRCODE2DEFMSG[MessageDefine.ERRCODE_20802];
                    ds = MessageHelper.MakeErrorSet(MessageDefine.ERRCODE_20802, 0);
                    MessageHelper.ShowError(this, ds, warningName);
                    m_textDataSourceName.Focus();
                }
                else
                {
                    string warningName = MessageDefine.ERRCODE2DEFMSG[MessageDefine.ERRCODE_22042];
                    ds = MessageHelper.MakeErrorSet(MessageDefine.ERRCODE_22042, 0);
                    MessageHelper.ShowError(this, ds, warningName);
                    m_textDataSourceName.Focus();
                }

                canLeave = false;
            }
            // サーバ情報テーブル
            else if (!DeleteParentError(FormKeyList, ServerFormIF.CheckServerUpdate(ids, out ds), ref ds))
            {
                // CheckServerUpdate checks this page's ID (the single-element ids array) in
                // ServerFormIF. DeleteParentError gets that result and FormKeyList and may replace
                // ds; only when it returns false is the error shown.
                MessageHelper.ShowError(this, ds, 1, Messages.DefaultToolErrorMsg_0018);
                canLeave = false;
            }
            //重複チェック
            else if (!ServerFormIF.CheckServerNameDuplicate(out ds))
            {
                // Checked last, after every field check has passed, so the name-duplicate lookup
                // runs only on an otherwise valid record.
                MessageHelper.ShowError(this, ds, Messages.DefaultToolErrorMsg_0019);
                canLeave = false;
            }

            // エラーがあったらフォーカスを移動させる
            if (!canLeave)
            {
                // Runs after any failure with the error set from the failing branch, in addition
                // to the Focus calls made inside the field branches.
                SetFocus(ds);
            }

            return canLeave;
        }

        /// <summary>
        /// DBタイムアウト項目のチェックを行う
        /// </summary>
        /// <returns>整合性があればtrue</returns>
        private bool CheckDBTimeout()
        {
            bool canLeave = true;

            ushort accessType = (ushort)m_comboAccessType.SelectedValue;
            if (Common.CommonDefine.AccessType.DirectDB == accessType)
            {
                // Only the DirectDB access type validates the DB timeout; for every other access
                // type this returns true whatever the text holds.
                canLeave = ItemHelper.CheckEdited("DB_TIMEOUT", m_numericUpDownDBTimeout.Text);
            }

            return canLeave;
        }

        /// <summary>
        /// データソース名称・サービス・データベース名称(接続方式がODBC)項目のチェックを行う
        /// </summary>
        /// <returns>整合性があればtrue</returns>
        private bool CheckDataSourceName()
        {
            bool chkOK = true;
            // App servers always pass, since the field is disabled for them in ChangeView.
            ushort serverType = (ushort)m_comboServerType.SelectedValue;
            if (Common.CommonDefine.ServerType.DB == serverType)
            {
                ushort accessType = (ushort)m_comboAccessType.SelectedValue;
                // With the Service access type the name is required. With any other access type,
                // empty text fails only for a DB type that IsAccess accepts or for 40000m. For
                // example, DirectDB with 50000m and an empty name passes.
                if (Common.CommonDefine.AccessType.Service == accessType)
                {
                    if (string.IsNullOrEmpty(m_textDataSourceName.Text))
                    {
                        chkOK = false;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(m_textDataSourceName.Text))
                    {
                        // Access または MySQL
                        decimal dbType = (decimal)m_comboDBType.SelectedValue;
                        if (AccessServerCommon.IsAccess(dbType)
                            || 40000m == dbType)
                        {
                            chkOK = false;
                        }
                    }
                }
            }
            return chkOK;
        }

        /// <summary>
        /// 本ページを離れてもよいか判定する(破棄の場合)。
        /// </summary>
        /// <returns>本ページを離れてもよければ<c>true</c>、さもなければ<c>false</c></returns>
        private bool CanLeavePageCancel()
        {
            // 離脱可能とする
            bool canLeave = true;

            // 編集状態かチェック
            bool isEditing = IsEditing();
            // IsEditing combines the local edit flag with ServerFormIF's own change detection, so
            // edits already pushed by ViewToData count even if no handler set m_editing.
            if (isEditing)
            {
                // 編集状態なら
                string message = Messages.AccessServerSettingControl_ConfirmCancel;
                // The second button is the default, so pressing Enter on the prompt keeps the page
                // open instead of discarding edits.
                DialogResult result = MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                if (result != DialogResult.OK)
                {
                    canLeave = false;
                }
            }

            // 情報サーバのデータ破棄
            if (canLeave)
            {
                // Discarding is done only once leaving is certain, whether or not the user was
                // prompted; a page with no edits is discarded without a question.
                ServerFormIF.Cancel();
            }

            // 離脱可能か結果を返す
            return canLeave;
        }

        /// <summary>
        /// 本ページを離れるときに呼び出されます。
        /// </summary>
        /// <param name="pageData">ページ中継データ</param>
        public override void LeavePage(PageData pageData)
        {
            // 本ページの終了理由を設定済みだが、上位ページからの呼び出しに対応するためここでも処理する
            PageResult = m_workPageResult;
        }

        /// <summary>
        /// 編集中かを取得します。
        /// </summary>
        /// <returns>編集中であれば<c>true</c>、さもなければ<c>false</c></returns>
        public override bool IsEditing()
        {
            // The non-short-circuit | calls IsUpdatedTransactionData even when m_editing is
            // already true.
            bool isEditing = m_editing
                           | ServerFormIF.IsUpdatedTransactionData();
            return isEditing;
        }

        /// <summary>
        /// ボタン押下
        /// </summary>
        /// <param name="sender">起動元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ClickButtonOK(object sender, EventArgs e)
        {
            // チェックは CanLeavePage で実施する
            m_workPageResult = PageResult.OK;
            // The result is recorded before the event is raised, so when the host then calls
            // CanLeavePage it sees OK and runs validation and commit.
            OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// ボタン押下
        /// </summary>
        /// <param name="sender">起動元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ClickButtonCancel(object sender, EventArgs e)
        {
            // Recorded as Cancel, so CanLeavePage takes the discard path with its confirmation.
            m_workPageResult = PageResult.Cancel;
            OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// テキストボックス サーバ名称 入力中
        /// </summary>
        /// <param name="sender">起動元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void TextChangingTextBoxAccessServerName(object sender, CustomTextBoxTextChangingEventArgs e)
        {
            // CheckEditing judges the text as it would be after the keystroke; cancelling rejects
            // that keystroke and the box keeps its previous text.
            bool isPosibleInput = ItemHelper.CheckEditing(BLColumn.AccessServer.ColumnAccessServerName, e.NextText);
            if (!isPosibleInput)
            {
                e.Cancel = true; // 再トライできるように、フォーカスは離さない
            }
        }

        /// <summary>
        /// テキストボックス サーバ名称 入力後
        /// </summary>
        /// <param name="sender">起動元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void TextValidatingTextBoxAccessServerName(object sender, CustomTextBoxTextValidatingEventArgs e)
        {
            // An invalid name shows a balloon instead of cancelling, so focus can leave. The page
            // is marked edited either way, unlike the comment, user-name and password handlers,
            // which cancel on invalid text and mark the page edited only on valid text.
            bool correct = ItemHelper.CheckEdited(BLColumn.AccessServer.ColumnAccessServerName, e.NextText);
            if (!correct)
            {
                string itemName = MessageHelper.MakeErrorNote(m_labelAccessServerName.Text);
                using (DataSet ds = MessageHelper.MakeErrorSet(MessageDefine.ERRCODE_21766, 0, 0, string.Empty, itemName))
                {
                    string title = Resources.AccessServerSettingControl_m_toolTipAccessServerName_Title;
                    MessageHelper.SetBalloon(m_textAccessServerName, m_toolTipAccessServerName, ds, title);
                }
            }
            else
            {
                // Setting the tooltip text to empty is how every handler here clears a balloon.
                m_toolTipAccessServerName.SetToolTip(m_textAccessServerName, string.Empty);
            }

            // 編集あり
            m_editing = true;
        }

        /// <summary>
        /// テキストボックス 説明 入力中
        /// </summary>
        /// <param name="sender">起動元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void TextChangingTextBoxComment(object sender, CustomTextBoxTextChangingEventArgs e)
        {
            bool isPosibleInput = ItemHelper.CheckEditing("SERVER_COMMENT", e.NextText);
            if (!isPosibleInput)
            {
                e.Cancel = true; // 再トライできるように、フォーカスは離さない
            }
        }

        /// <summary>
        /// テキストボックス 説明 入力後
        /// </summary>
        /// <param name="sender">起動元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void TextValidatingTextBoxComment(object sender, CustomTextBoxTextValidatingEventArgs e)
        {
            // Invalid text cancels validation, so focus stays in the box, and the page is marked
            // edited only when the text passes.
            bool correct = ItemHelper.CheckEdited("SERVER_COMMENT", e.NextText);
            if (!correct)
            {
                e.Cancel = true; // 再トライできるように、フォーカスは離さない
            }
            else
            {
                // 編集あり
                m_editing = true;
            }
        }

        /// <summary>
        /// サーバ種別 選択変更中
        /// </summary>
        /// <param name="sender">起動元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void SelectionChangingComboBoxServerType(object sender, CustomComboBoxSelectionChangingEventArgs e)
        {
            if (!this.m_ignoreChangedServerType)
            {
                // The incoming value is put into the combo before CanChangeUpdate, so its
                // ViewToData writes the proposed server type into the dataset that
                // CheckServerUpdate then inspects.
                ushort serverType = (ushort)e.NextSelectedValue;
                m_comboServerType.SelectedValue = serverType;

                // 変更できるか判定
                if (!CanChangeUpdate())
                {
                    // A refused change cancels the event and returns before ChangeView, the
                    // DB-timeout adjustment and the edit flag.
                    e.Cancel = true; // 再トライできるように、フォーカスは離さない
                    return;
                }

                // Re-applies the value through the guarded setter so ChangeView runs without this
                // handler acting on its own assignment.
                this.SetServerType(serverType);

                // アプリ用に変わるならDBタイムアウト値を整える
                if (Common.CommonDefine.ServerType.App == serverType)
                {
                    // In App mode the DB-timeout field is disabled, so its text is replaced by
                    // ItemHelper's preferred value for "DB_TIMEOUT" and its balloon is cleared;
                    // otherwise an error could remain on a field the user cannot reach.
                    m_numericUpDownDBTimeout.Text = ItemHelper.GetPreferredValue("DB_TIMEOUT", m_numericUpDownDBTimeout.Text);
                    m_toolTipDBTimeout.SetToolTip(m_numericUpDownDBTimeout, string.Empty);
                }

                m_editing = true;
            }
        }

        /// <summary>
        /// アクセス方式 選択変更中
        /// </summary>
        /// <param name="sender">起動元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void SelectionChangingComboBoxAccessType(object sender, CustomComboBoxSelectionChangingEventArgs e)
        {
            if (!this.m_ignoreChangedAccessType)
            {
                // This handler does not call CanChangeUpdate, so an access-type change is never
                // refused, unlike server-type and DB-type changes.
                ushort accessType = (ushort)e.NextSelectedValue;
                m_comboAccessType.SelectedValue = accessType;

                // SetAccessType runs ChangeView first, so the port restored next is read for the
                // new access type.
                SetAccessType(accessType);

                // 取得してきた値を仮セット
                m_numericUpDownPortNo.Text = GetRetainingPortNo();
                // The restored port's balloon is cleared only if the port passes; a failing port
                // keeps whatever balloon it had.
                if (ItemHelper.CheckEdited("SERVER_PORT_NUMBER", m_numericUpDownPortNo.Text))
                {
                    m_toolTipPortNo.SetToolTip(m_numericUpDownPortNo, string.Empty);
                }

                // 変更前の値を取得
                ushort prevAccessType = (ushort)e.PrevSelectedValue;
                // The DB type is not changed by this event, so its current selection is the
                // previous one. The access type that applied before the change comes from
                // e.PrevSelectedValue.
                decimal prevDbType = (decimal)m_comboDBType.SelectedValue;

                // 変更前のポート番号を整備して保持
                SetPreferredRetainingPortNo(prevAccessType, prevDbType);

                // Normalizes the port remembered for the combination being left. For example,
                // leaving Service for DirectDB passes Service, so m_portService is replaced by
                // ItemHelper's preferred value for it, while the field now shows the port
                // remembered for the current DB type.
                bool isOk = false;
                isOk = CheckAccessTypeDBType();
                if (!isOk)
                {
                    using (DataSet ds = MessageHelper.MakeErrorSet(MessageDefine.ERRCODE_22040, 0, 0, string.Empty))
                    {
                        string title = Resources.AccessServerSettingControl_m_toolTipDBType_Title;
                        // The balloon is placed on the access-type combo, though its title comes
                        // from the DB-type resource.
                        MessageHelper.SetBalloon(m_comboAccessType, m_toolTipAccessType, ds, title);
                    }
                }
                else
                {
                    // A consistent pair clears both balloons, because a DB-type error is also
                    // resolved by changing the access type.
                    m_toolTipAccessType.SetToolTip(m_comboAccessType, string.Empty);
                    m_toolTipDBType.SetToolTip(m_comboDBType, string.Empty);
                }

                // DirectDB clears the data-source balloon. Any other access type clears the
                // service-database balloon and normalizes the DB timeout, which ChangeView has
                // just disabled for Service.
                if (Common.CommonDefine.AccessType.DirectDB == accessType)
                {
                    m_toolTipDataSourceName.SetToolTip(m_textDataSourceName, string.Empty);
                }
                else
                {
                    m_toolTipServiceDBName.SetToolTip(m_textDataSourceName, string.Empty);
                    m_numericUpDownDBTimeout.Text = ItemHelper.GetPreferredValue("DB_TIMEOUT", m_numericUpDownDBTimeout.Text);
                    m_toolTipDBTimeout.SetToolTip(m_numericUpDownDBTimeout, string.Empty);
                }
                m_editing = true;
            }
        }

        /// <summary>
        /// IPアドレス書式外
        /// </summary>
        /// <param name="sender">起動元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void IPTextValidatingIPAddress(object sender, IPAddressControlIPTextValidatingEventArgs e)
        {
            // bBalloon holds CheckIPAddress's result and is true when the address passes.
            bool bBalloon = false;
            // ブランクであればチェックを行わない
            if (IPAddressControl.IsBlank(e.NextIPText))
            {
                // A blank address is accepted here with every balloon removed; blankness is
                // reported only by CheckIPAdress when the page is confirmed.
                m_toolTipIPAddress.SetToolTip(m_ipAddress, string.Empty);
                m_ipAddress.RemoveBalloon(m_toolTipIPAddress);
            }
            // 中に入力されていればIPアドレス事態のチェクを行う
            else
            {
                bBalloon = IPAddressControl.CheckIPAddress(e.NextIPText);
                if (!bBalloon)
                {
                    using (DataSet ds = MessageHelper.MakeErrorSet(MessageDefine.ERRCODE_20801, 0, 0, string.Empty))
                    {
                        string title = Resources.AccessServerSettingControl_m_toolTipIpAddress_Title;
                        MessageHelper.SetBalloon(m_ipAddress, m_toolTipIPAddress, ds, title);
                        // Both the generic balloon and the address-control variant are set with
                        // the same error set and title.
                        MessageHelper.SetBalloonToIpAddress(m_ipAddress, m_toolTipIPAddress, ds, title);
                    }
                }
                else
                {
                    m_toolTipIPAddress.SetToolTip(m_ipAddress, string.Empty);
                    m_ipAddress.RemoveBalloon(m_toolTipIPAddress);
                }
            }

            // 編集あり
            m_editing = true;
        }

        /// <summary>
        /// テキストボックス ポート番号 入力中
        /// </summary>
        /// <param name="sender">起動元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void TextChangingPortNo(object sender, CustomTextBoxTextChangingEventArgs e)
        {
            bool isPosibleInput = ItemHelper.CheckEditing("SERVER_PORT_NUMBER", e.NextText);
            if (!isPosibleInput)
            {
                e.Cancel = true; // 再トライできるように、フォーカスは離さない
            }
        }

        /// <summary>
        /// テキストボックス ポート番号 入力後
        /// </summary>
        /// <param name="sender">起動元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void TextValidatingPortNo(object sender, CustomTextBoxTextValidatingEventArgs e)
        {
            // An invalid port shows a balloon but does not cancel, so the text is kept and still
            // goes through the reformatting and remembering below.
            bool correct = ItemHelper.CheckEdited("SERVER_PORT_NUMBER", e.NextText);
            if (!correct)
            {
                using (DataSet ds = MessageHelper.MakeErrorSet(MessageDefine.ERRCODE_22030, 0))
                {
                    string title = Resources.AccessServerSettingControl_m_toolTipPortNo_Title;
                    MessageHelper.SetBalloon(m_numericUpDownPortNo, m_toolTipPortNo, ds, title);
                }
            }
            else
            {
                m_toolTipPortNo.SetToolTip(m_numericUpDownPortNo, string.Empty);
            }

            // 空文字でなければ文字列にあわせて組みなおす
            if (String.Empty != e.NextText)
            {
                (sender as CustomTextBox).Text = Convert.ToDecimal(e.NextText).ToString();
            }

            // Stores the reformatted text under the current access/DB combination. For example,
            // typing "0080" is reformatted to "80" and remembered, and an out-of-range entry is
            // remembered too until SetPreferredRetainingPortNo normalizes it on a combo switch.
            SetRetainingPortNo();

            m_editing = true;
        }

        /// <summary>
        /// テキストボックス タイムアウト 入力中
        /// </summary>
        /// <param name="sender">起動元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void TextChangingTimeout(object sender, CustomTextBoxTextChangingEventArgs e)
        {
            bool isPosibleInput = ItemHelper.CheckEditing("SERVER_TIMEOUT", e.NextText);
            if (!isPosibleInput)
            {
                e.Cancel = true; // 再トライできるように、フォーカスは離さない
            }
        }

        /// <summary>
        /// テキストボックス タイムアウト 入力後
        /// </summary>
        /// <param name="sender">起動元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void TextValidatingTimeout(object sender, CustomTextBoxTextValidatingEventArgs e)
        {
            // Same pattern as the port, but the non-empty text is reformatted with ushort.Parse,
            // so "007" becomes "7"; the timeout is not remembered per combination.
            bool correct = ItemHelper.CheckEdited("SERVER_TIMEOUT", e.NextText);
            if (!correct)
            {
                using (DataSet ds = MessageHelper.MakeErrorSet(MessageDefine.ERRCODE_22031, 0))
                {
                    string title = Resources.AccessServerSettingControl_m_toolTipTimeout_Title;
                    MessageHelper.SetBalloon(m_numericUpDownTimeout, m_toolTipTimeout, ds, title);
                }
            }
            else
            {
                m_toolTipTimeout.SetToolTip(m_numericUpDownTimeout, string.Empty);
            }

            // 空文字でなければ文字列にあわせて組みなおす
            if (String.Empty != e.NextText)
            {
                (sender as CustomTextBox).Text = ushort.Parse(e.NextText).ToString();
            }

            m_editing = true;
        }

        /// <summary>
        /// テキストボックス DBタイムアウト 入力中
        /// </summary>
        /// <param name="sender">起動元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void TextChangingDBTimeout(object sender, CustomTextBoxTextChangingEventArgs e)
        {
            bool isPosibleInput = ItemHelper.CheckEditing("DB_TIMEOUT", e.NextText);
            if (!isPosibleInput)
            {
                e.Cancel = true; // 再トライできるように、フォーカスは離さない
            }
        }

        /// <summary>
        /// テキストボックス DBタイムアウト 入力後
        /// </summary>
        /// <param name="sender">起動元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void TextValidatingDBTimeout(object sender, CustomTextBoxTextValidatingEventArgs e)
        {
            // Same as the timeout, except that the emptiness test is string.IsNullOrEmpty instead
            // of a comparison with String.Empty.
            bool correct = ItemHelper.CheckEdited("DB_TIMEOUT", e.NextText);
            if (!correct)
            {
                using (DataSet ds = MessageHelper.MakeErrorSet(MessageDefine.ERRCODE_22041, 0))
                {
                    string title = Resources.AccessServerSettingControl_m_toolTipDBTimeout_Title;
                    MessageHelper.SetBalloon(m_numericUpDownDBTimeout, m_toolTipDBTimeout, ds, title);
                }
            }
            else
            {
                m_toolTipDBTimeout.SetToolTip(m_numericUpDownDBTimeout, string.Empty);
            }

            // 空文字でなければ文字列にあわせて組みなおす
            if (!string.IsNullOrEmpty(e.NextText))
            {
                (sender as CustomTextBox).Text = ushort.Parse(e.NextText).ToString();
            }

            m_editing = true;
        }

        /// <summary>
        /// テキストボックス データソース名称・サービス・データベース名称(接続方式がODBC) 入力中
        /// </summary>
        /// <param name="sender">起動元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void TextChangingTextBoxDataSourceName(object sender, CustomTextBoxTextChangingEventArgs e)
        {
            bool isPosibleInput = ItemHelper.CheckEditing(BLColumn.AccessServer.ColumnDataSourceName, e.NextText);
            if (!isPosibleInput)
            {
                e.Cancel = true; // 再トライできるように、フォーカスは離さない
            }
        }

        /// <summary>
        /// テキストボックス データソース名称・サービス・データベース名称(接続方式がODBC) 入力後
        /// </summary>
        /// <param name="sender">起動元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void TextValidatingTextBoxDataSourceName(object sender, CustomTextBoxTextValidatingEventArgs e)
        {
            // CheckDataSourceName reads the box's current Text and the combos instead of
            // e.NextText, and it passes for every App server.
            if (!CheckDataSourceName())
            {
                // The failure balloon follows the access type: Service uses the data-source
                // tooltip with ERRCODE_20802, any other access type uses the service-database
                // tooltip with ERRCODE_22042.
                ushort accessType = (ushort)m_comboAccessType.SelectedValue;
                if (Common.CommonDefine.AccessType.Service == accessType)
                {
                    using (DataSet ds = MessageHelper.MakeErrorSet(MessageDefine.ERRCODE_20802, 0))
                    {
                        string title = Resources.AccessServerSettingControl_m_toolTipDataSourceName_Title;
                        MessageHelper.SetBalloon(m_textDataSourceName, m_toolTipDataSourceName, ds, title);
                    }
                }
                else
                {
                    using (DataSet ds = MessageHelper.MakeErrorSet(MessageDefine.ERRCODE_22042, 0))
                    {
                        string title = Resources.AccessServerSettingControl_m_toolTipServiceDBName_Title;
                        MessageHelper.SetBalloon(m_textDataSourceName, m_toolTipServiceDBName, ds, title);
                    }
                }
            }
            else
            {
                // On success only the tooltip matching the current access type is cleared; the
                // other one is cleared when the access type changes.
                ushort accessType = (ushort)m_comboAccessType.SelectedValue;
                if (Common.CommonDefine.AccessType.Service == accessType)
                {
                    m_toolTipDataSourceName.SetToolTip(m_textDataSourceName, string.Empty);
                }
                else
                {
                    m_toolTipServiceDBName.SetToolTip(m_textDataSourceName, string.Empty);
                }
            }

            // 編集あり
            m_editing = true;
        }

        /// <summary>
        /// テキストボックス ユーザ名 入力中
        /// </summary>
        /// <param name="sender">起動元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void TextChangingTextBoxUserName(object sender, CustomTextBoxTextChangingEventArgs e)
        {
            bool isPosibleInput = ItemHelper.CheckEditing(BLColumn.AccessServer.ColumnUserName, e.NextText);
            if (!isPosibleInput)
            {
                e.Cancel = true; // 再トライできるように、フォーカスは離さない
            }
        }

        /// <summary>
        /// テキストボックス ユーザ名 入力後
        /// </summary>
        /// <param name="sender">起動元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void TextValidatingTextBoxUserName(object sender, CustomTextBoxTextValidatingEventArgs e)
        {
            // Same cancel-on-invalid pattern as the comment box, for the user name.
            bool correct = ItemHelper.CheckEdited(BLColumn.AccessServer.ColumnUserName, e.NextText);
            if (!correct)
            {
                e.Cancel = true; // 再トライできるように、フォーカスは離さない
            }
            else
            {
                // 編集あり
                m_editing = true;
            }
        }

        /// <summary>
        /// テキストボックス パスワード 入力中
        /// </summary>
        /// <param name="sender">起動元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void TextChangingTextBoxPassword(object sender, CustomTextBoxTextChangingEventArgs e)
        {
            bool isPosibleInput = ItemHelper.CheckEditing(BLColumn.AccessServer.ColumnPassword, e.NextText);
            if (!isPosibleInput)
            {
                e.Cancel = true; // 再トライできるように、フォーカスは離さない
            }
        }

        /// <summary>
        /// テキストボックス パスワード 入力後
        /// </summary>
        /// <param name="sender">起動元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void TextValidatingTextBoxPassword(object sender, CustomTextBoxTextValidatingEventArgs e)
        {
            // Same cancel-on-invalid pattern, for the password; the designer sets
            // UseSystemPasswordChar on this box.
            bool correct = ItemHelper.CheckEdited(BLColumn.AccessServer.ColumnPassword, e.NextText);
            if (!correct)
            {
                e.Cancel = true; // 再トライできるように、フォーカスは離さない
            }
            else
            {
                // 編集あり
                m_editing = true;
            }
        }

        /// <summary>
        /// DBの種類 選択変更中
        /// </summary>
        /// <param name="sender">起動元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void SelectionChangingComboBoxDBType(object sender, CustomComboBoxSelectionChangingEventArgs e)
        {
            if (!this.m_ignoreChangedDBType)
            {
                // As with the server type, the proposed DB type is put into the combo before
                // CanChangeUpdate pushes the screen into ServerFormIF.
                decimal dbType = (decimal)e.NextSelectedValue;
                m_comboDBType.SelectedValue = dbType;

                // 変更できるか判定
                if (!CanChangeUpdate())
                {
                    // A refused change cancels and returns before ChangeView, the port restore and
                    // the edit flag.
                    e.Cancel = true; // 再トライできるように、フォーカスは離さない
                    return;
                }

                this.SetDBType(dbType);

                // The remembered port is swapped only for DirectDB, because a Service port is kept
                // in a single field whatever the DB type.
                ushort accessType = (ushort)m_comboAccessType.SelectedValue;
                // アクセス方式が直接接続なら
                if (Common.CommonDefine.AccessType.DirectDB == accessType)
                {
                    // 取得してきた値を仮セット
                    m_numericUpDownPortNo.Text = GetRetainingPortNo();
                    // The restored port's balloon is cleared only if the restored text passes.
                    if (ItemHelper.CheckEdited("SERVER_PORT_NUMBER", m_numericUpDownPortNo.Text))
                    {
                        m_toolTipPortNo.SetToolTip(m_numericUpDownPortNo, string.Empty);
                    }

                    // 変更前の値を取得
                    ushort prevAccessType = (ushort)m_comboAccessType.SelectedValue;
                    // The access type does not change in this event, so the current access type
                    // and the DB type from e.PrevSelectedValue identify the combination whose
                    // remembered port is normalized.
                    decimal prevDbType = (decimal)e.PrevSelectedValue;

                    // 変更前のポート番号を整備して保持
                    SetPreferredRetainingPortNo(prevAccessType, prevDbType);
                }

                bool isOk = false;
                // This consistency check runs for every access type, not only for DirectDB.
                isOk = CheckAccessTypeDBType();
                if (!isOk)
                {
                    using (DataSet ds = MessageHelper.MakeErrorSet(MessageDefine.ERRCODE_22040, 0, 0, string.Empty))
                    {
                        string title = Resources.AccessServerSettingControl_m_toolTipDBType_Title;
                        // Here the balloon goes on the DB-type combo with the DB-type tooltip; the
                        // access-type handler places the same error on the access-type combo.
                        MessageHelper.SetBalloon(m_comboDBType, m_toolTipDBType, ds, title);
                    }
                }
                else
                {
                    m_toolTipDBType.SetToolTip(m_comboDBType, string.Empty);
                    m_toolTipAccessType.SetToolTip(m_comboAccessType, string.Empty);
                }

                // A passing name clears only the service-database balloon; a failing one leaves
                // balloons as they were until the text box is validated again.
                isOk = CheckDataSourceName();
                if (isOk)
                {
                    m_toolTipServiceDBName.SetToolTip(m_textDataSourceName, string.Empty);
                }

                m_editing = true;
            }
        }

        /// <summary>
        /// 変更ができるかどうか判定します。
        /// </summary>
        /// <returns>変更してよければ<c>true</c>、さもなければ<c>false</c></returns>
        private bool CanChangeUpdate()
        {
            // 変更できる方向とする
            bool canChange = true;

            // 編集状態を保持しておき
            ViewToData();

            // エラー時の処理で非表示にするID情報
            ushort[] ids = { ID };

            // サーバ情報テーブル
            DataSet ds;
            // ViewToData has just pushed the screen, including the proposed combo value, into
            // ServerFormIF, so CheckServerUpdate judges the change as if it were already made.
            // DeleteParentError gets FormKeyList and may replace ds.
            if (!DeleteParentError(FormKeyList, ServerFormIF.CheckServerUpdate(ids, out ds), ref ds))
            {
                // Shown with an empty extra message, unlike CheckSetting, which appends
                // DefaultToolErrorMsg_0018 for the same check.
                MessageHelper.ShowError(this, ds, 1, String.Empty);
                canChange = false;
            }

            return canChange;
        }

        /// <summary>
        /// ボタン押下
        /// </summary>
        /// <param name="sender">起動元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ClickButtonNotice(object sender, EventArgs e)
        {
            // ツールチップを非表示
            HideBalloon();

            // 編集通知表示ダイアログ表示
            EditNotice();
        }

        /// <summary>
        /// アクセスサーバ共通通知表示ダイアログ表示
        /// </summary>
        private void EditNotice()
        {
            // 画面の編集を保持
            ViewToData();

            // ViewToData runs just before this, so the dialog, given only ID and FormKeyList,
            // works from ServerFormIF's copy holding the current screen values.
            using (AccessErrorNoticeForm form = new AccessErrorNoticeForm())
            {
                // 編集するサーバIDを取得
                form.ID = this.ID;

                // ソースページを取得
                form.GetFormKeyList = this.FormKeyList;

                // 通知設定ダイアログを表示
                DialogResult ret = form.ShowDialogEx(this);

                // Only an OK result reloads the whole screen from ServerFormIF, which refreshes
                // the notice text and re-runs the three combo setters and SetRetainingPortNo; any
                // other result leaves the screen and edit flag untouched.
                if (DialogResult.OK == ret)
                {
                    // データを表示に反映
                    DataToView();
                    m_editing = true;
                }
            }
        }

        /// <summary>
        /// IPアドレス empty check
        /// </summary>
        /// <param name="es">エラーセット</param>
        /// <returns>整合性があればtrue</returns>
        private bool CheckIPAdress(out DataSet es)
        {
            bool chkOk = true;
            // es stays null when the address passes, so callers must read it only after a false
            // result.
            es = null;

            // IPアドレスを取得
            string ipText = m_ipAddress.IPText;

            // 未入力チェック
            if (IPAddressControl.IsBlank(ipText))
            {
                // A blank address reports ERRCODE_20810, which differs from the ERRCODE_20801 used
                // for a malformed one.
                es = MessageHelper.MakeErrorSet(MessageDefine.ERRCODE_20810, 0);
                chkOk = false;
            }
            // 自由設定 IPアドレス
            else if (!ItemHelper.CheckEdited("CH1_IP_ADDRESS", ipText))
            {
                // The format is checked against the "CH1_IP_ADDRESS" item key, not the column name
                // used to store the address.
                es = MessageHelper.MakeErrorSet(MessageDefine.ERRCODE_20801, 0);
                chkOk = false;
            }

            return chkOk;
        }

        #region ページパラメータ

        /// <summary>
        /// ID番号
        /// </summary>
        public ushort ID { get; set; }

        /// <summary>
        /// 表示順序
        /// </summary>
        public ushort Order { get; set; }

        /// <summary>
        /// 引用元ページの種類一覧
        /// </summary>
        public List<FormKeys> FormKeyList { get; set; }

        /// <summary>
        /// システムサーバ編集ダイアログから渡ってきたサーバタイプ
        /// </summary>
        public ushort ServerType { get; set; }

        /// <summary>
        /// システムサーバ編集フラグダイアログ編集と表示用フラグ
        /// </summary>
        public bool EditAddWindow
        {
            get
            {
                return m_EditAddFlg;
            }
            set
            {
                // Only true has an effect: it sets the flag and disables the server-type combo.
                // Assigning false neither clears the flag nor re-enables the combo, and ChangeView
                // never touches that combo's Enabled state.
                if (value == true)
                {
                    m_EditAddFlg = true;
                    // コンボボックスを非活性にする。
                    this.m_comboServerType.Enabled = false;
                }
            }
        }

        /// <summary>
        /// プロシジャ登録フラグ
        /// </summary>
        public bool IsProcedure { get; set; }

        /// <summary>
        /// システムサーバ登録ダイアログ取得情報表示フラグ
        /// </summary>
        public bool GetInfo
        {
            get
            {
                return m_GetInfoFlg;
            }
            set
            {
                m_GetInfoFlg = value;
            }
        }
        #endregion

        /// <summary>
        /// 接続ボタン押下
        /// </summary>
        /// <param name="sender">起動元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ClickButtonCommu(object sender, EventArgs e)
        {
            // 画面の編集状態を保持
            ViewToData();

            // 値のチェッックを行う
            bool ret = CheckSetting();
            // The connection test runs only on settings that pass every CheckSetting check,
            // including the update and duplicate checks; a failure has already shown its error and
            // moved focus.
            if (false == ret)
            {
                return;
            }

            // resultFlag is passed by value and stays false; only the method's return value
            // decides whether the test runs.
            bool resultFlag = false;
            // 接続先設定ダイアログ表示
            ret = OnlineCommon.ShowConnectionSetting(this, resultFlag);
            // The test uses the record's ID and the name currently typed; the OnlineActionCall
            // object is disposed as soon as the test returns.
            if (true == ret)
            {
                // OnlineActionCallオブジェクト初期化
                using (OnlineActionCall online = new OnlineActionCall(this))
                {
                    // 接続試験を行う
                    online.serverCommuTest(ID, m_textAccessServerName.Text);
                }
            }
        }

        /// <summary>
        /// ツールチップ表示状態を設定します。
        /// </summary>
        public override void SwitchShowBalloon()
        {
            // Each tooltip is paired with the control it decorates. The data source box appears
            // twice because it carries two tooltips, one per access-type meaning, which gives nine
            // pairs.
            MessageHelper.SwitchShowBalloon(m_textAccessServerName, m_toolTipAccessServerName);
            MessageHelper.SwitchShowBalloon(m_comboAccessType, m_toolTipAccessType);
            MessageHelper.SwitchShowBalloon(m_comboDBType, m_toolTipDBType);
            MessageHelper.SwitchShowBalloon(m_ipAddress, m_toolTipIPAddress);
            MessageHelper.SwitchShowBalloon(m_numericUpDownPortNo, m_toolTipPortNo);
            MessageHelper.SwitchShowBalloon(m_numericUpDownTimeout, m_toolTipTimeout);
            MessageHelper.SwitchShowBalloon(m_numericUpDownDBTimeout, m_toolTipDBTimeout);
            MessageHelper.SwitchShowBalloon(m_textDataSourceName, m_toolTipDataSourceName);
            MessageHelper.SwitchShowBalloon(m_textDataSourceName, m_toolTipServiceDBName);
        }

        /// <summary>
        /// ツールチップ表示状態を非表示にします。
        /// </summary>
        public override void HideBalloon()
        {
            // All nine tooltips get Tag set to false before SwitchShowBalloon passes each of them
            // to MessageHelper, so the Tags must be written first for that call to see them.
            m_toolTipAccessServerName.Tag = false;
            m_toolTipIPAddress.Tag = false;
            m_toolTipPortNo.Tag = false;
            m_toolTipTimeout.Tag = false;
            m_toolTipDBTimeout.Tag = false;
            m_toolTipDataSourceName.Tag = false;
            m_toolTipServiceDBName.Tag = false;
            m_toolTipDBType.Tag = false;
            m_toolTipAccessType.Tag = false;
            this.SwitchShowBalloon();
        }

        /// <summary>
        /// ポート番号を保持する
        /// </summary>
        private void SetRetainingPortNo()
        {
            // Service keeps a single remembered port. Otherwise the DB type picks one of the four
            // direct-DB fields, and a DB type matching none of them leaves every field unchanged.
            ushort accessType = (ushort)m_comboAccessType.SelectedValue;
            if (Common.CommonDefine.AccessType.Service == accessType)
            {
                m_portService = m_numericUpDownPortNo.Text;
            }
            else
            {
                decimal dbType = (decimal)m_comboDBType.SelectedValue;
                // IsOracle and IsSQLServer are helper tests, while the other two types are matched
                // only by the exact literals 40000m and 50000m.
                if (AccessServerCommon.IsOracle(dbType))
                {
                    m_portDirectDBOracle = m_numericUpDownPortNo.Text;
                }
                else if (AccessServerCommon.IsSQLServer(dbType))
                {
                    m_portDirectDBSQLServer = m_numericUpDownPortNo.Text;
                }
                else if (40000m == dbType) // MySQL
                {
                    m_portDirectDBMySQL = m_numericUpDownPortNo.Text;
                }
                else if (50000m == dbType) // PostgreSQL
                {
                    m_portDirectDBPostgreSQL = m_numericUpDownPortNo.Text;
                }
            }
        }

        /// <summary>
        /// ポート番号を整備する
        /// </summary>
        /// <param name="prevAccessType">変更前アクセス方式</param>
        /// <param name="prevDbType">変更前DBの種類</param>
        private void SetPreferredRetainingPortNo(ushort prevAccessType, decimal prevDbType)
        {
            // Uses the combination passed in rather than the combos, because the combos already
            // show the new selection when this runs. The stored text is replaced with ItemHelper's
            // preferred value for "SERVER_PORT_NUMBER".
            if (Common.CommonDefine.AccessType.Service == prevAccessType)
            {
                m_portService = ItemHelper.GetPreferredValue("SERVER_PORT_NUMBER", m_portService);
            }
            else
            {
                // アクセス方式が直接接続時
                if (AccessServerCommon.IsOracle(prevDbType))
                {
                    m_portDirectDBOracle = ItemHelper.GetPreferredValue("SERVER_PORT_NUMBER", m_portDirectDBOracle);
                }
                else if (AccessServerCommon.IsSQLServer(prevDbType))
                {
                    m_portDirectDBSQLServer = ItemHelper.GetPreferredValue("SERVER_PORT_NUMBER", m_portDirectDBSQLServer);
                }
                else if (40000m == prevDbType) // MySQL
                {
                    m_portDirectDBMySQL = ItemHelper.GetPreferredValue("SERVER_PORT_NUMBER", m_portDirectDBMySQL);
                }
                else if (50000m == prevDbType) // PostgreSQL
                {
                    m_portDirectDBPostgreSQL = ItemHelper.GetPreferredValue("SERVER_PORT_NUMBER", m_portDirectDBPostgreSQL);
                }
            }
        }

        /// <summary>
        /// ポート番号を取得する
        /// </summary>
        /// <returns>ポート番号</returns>
        private string GetRetainingPortNo()
        {
            // Picks the remembered port for the current combination. A DirectDB DB type outside
            // the four tested ones, such as one IsAccess accepts, returns the field's own text, so
            // the shown port does not change.
            string portNo = string.Empty;

            ushort accessType = (ushort)m_comboAccessType.SelectedValue;
            if (Common.CommonDefine.AccessType.Service == accessType)
            {
                portNo = m_portService;
            }
            else
            {
                decimal dbType = (decimal)m_comboDBType.SelectedValue;
                if (AccessServerCommon.IsOracle(dbType))
                {
                    portNo = m_portDirectDBOracle;
                }
                else if (AccessServerCommon.IsSQLServer(dbType))
                {
                    portNo = m_portDirectDBSQLServer;
                }
                else if (40000m == dbType) // MySQL
                {
                    portNo = m_portDirectDBMySQL;
                }
                else if (50000m == dbType) // PostgreSQL
                {
                    portNo = m_portDirectDBPostgreSQL;
                }
                else
                {
                    portNo = m_numericUpDownPortNo.Text;
                }
            }

            return portNo;
        }

        /// <summary>
        /// アクセス方式とDBの種類のチェック
        /// </summary>
        /// <returns>整合性があればtrue</returns>
        private bool CheckAccessTypeDBType()
        {
            // Only one pairing is rejected: DirectDB with a DB type IsAccess accepts gives false.
            // Every other access type, and DirectDB with any other DB type, gives true.
            bool chkOk = false;
            ushort accessType = (ushort)m_comboAccessType.SelectedValue;
            decimal dbType = (decimal)m_comboDBType.SelectedValue;
            // 「接続方式」項目の選択値が「直接接続」
            // かつ 「DBの種類」項目の選択値が「Access」ならエラー
            if (Common.CommonDefine.AccessType.DirectDB == accessType)
            {
                if (AccessServerCommon.IsAccess(dbType))
                {
                    chkOk = false;
                }
                else
                {
                    chkOk = true;
                }
            }
            else
            {
                chkOk = true;
            }

            return chkOk;
        }
    }
}
