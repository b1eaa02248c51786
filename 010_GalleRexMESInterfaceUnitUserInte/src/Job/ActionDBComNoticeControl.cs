/*
 * Shows, read-only, the exception-handling settings of one DB communication action: what happens
 * when no row is found, when several rows are found, and on overflow. It also opens a dialog to
 * edit each of them. EnterPage asks the GetDBComKind delegate for the communication kind and shows
 * one of two overlapping panels. It then calls DataToView, which loads the action's DataSet
 * through DBCommunicationActionFormIF and builds one summary text per case. Each summary is joined
 * from resource strings that small MakeText helpers pick from codes in the EXCEPTION_CONDITIONS
 * row and, for notices, in the matching DB_NTC_DAT row. The Change buttons save pending data, show
 * a modal dialog, and on OK reload the data and mark the page as edited.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;
using ActionCommon = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job.ActionCommon;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    ///  DBコミュニケーションアクション
    ///  通知設定
    /// </summary>
    public class ActionDBComNoticeControl : ActionDBComChildControl
    {
        /// <summary>
        /// Designer変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// "エラー"ラベル
        /// </summary>
        private Label m_getNumberException;

        /// <summary>
        /// "変更" ボタン
        /// </summary>
        private Button m_getNumberChangeButton;

        /// <summary>
        /// "エラー" ラベル
        /// </summary>
        private Label m_overflowException;

        /// <summary>
        /// "変更" ボタン
        /// </summary>
        private Button m_overflowChangeButton;

        /// <summary>
        ///  0件"エラー" ラベル
        /// </summary>
        private Label m_zeroNumberException;

        /// <summary>
        /// 0件"変更" ボタン
        /// </summary>
        private Button m_zeroNumberChangeButton;

        /// <summary>
        /// ラベル付
        /// </summary>
        private TextBox m_getNumberTxt;

        /// <summary>
        /// ラベル付
        /// </summary>
        private TextBox m_overflowTxt;

        /// <summary>
        /// ラベル付
        /// </summary>
        private TextBox m_zeroNumberTxt;
        
        /// <summary>
        /// Holds the overflow group (title, text, label, Change button); EnterPage shows it only
        /// when the communication kind is 5.
        /// </summary>
        private Panel m_multiSelectPanel;

        /// <summary>
        /// Holds the multiple-rows group; it sits at the same location as m_multiSelectPanel, so
        /// EnterPage always shows exactly one of the two.
        /// </summary>
        private Panel m_notMultiSelectPanel;

        /// <summary>
        /// Title of the multiple-rows group inside m_notMultiSelectPanel.
        /// </summary>
        private Common.GroupTitleLabel m_GetNumberTitle;

        /// <summary>
        /// Title of the overflow group inside m_multiSelectPanel.
        /// </summary>
        private Common.GroupTitleLabel m_overflowTitle;

        /// <summary>
        /// Title of the zero-rows group; that group sits directly on the control and stays visible
        /// for every communication kind.
        /// </summary>
        private Common.GroupTitleLabel m_zeroNumberTitle;

        /// <summary>
        /// DataSet
        /// </summary>
        private DataSet m_dataSet;
        /// <summary>
        /// データ変更中フラグ
        /// </summary>
        private bool m_editing;

        /// <summary>
        /// Together with JobID and RoutineType, identifies the action whose data is read by
        /// DataToView, checked by CanLeavePageOK and passed to each edit dialog; it must be set
        /// before EnterPage.
        /// </summary>
        public ushort ActionID { get; set; }

        /// <summary>
        /// Also passed alone to IsDbBufferingNotice, which decides whether the zero-rows and
        /// multiple-rows dialogs may open.
        /// </summary>
        public ushort JobID { get; set; }

        /// <summary>
        /// Third key of the action, forwarded unchanged to GetData, to both checks and to the
        /// dialogs.
        /// </summary>
        public ushort RoutineType { get; set; }

        /// <summary>
        /// Not read anywhere in this control.
        /// </summary>
        public ushort Order { get; set; }

        /// <summary>
        /// Delegate invoked with no arguments whose result is used as the ushort communication
        /// kind; when it is null, every caller falls back to kind 0, which shows the multiple-rows
        /// panel and adds none of the kind-specific lines.
        /// </summary>
        public ActionCommon.GetDBComKind GetDBComKind;

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base class
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_GetNumberTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_getNumberException = new System.Windows.Forms.Label();
            this.m_getNumberChangeButton = new System.Windows.Forms.Button();
            this.m_overflowTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_overflowException = new System.Windows.Forms.Label();
            this.m_overflowChangeButton = new System.Windows.Forms.Button();
            this.m_zeroNumberException = new System.Windows.Forms.Label();
            this.m_zeroNumberChangeButton = new System.Windows.Forms.Button();
            this.m_getNumberTxt = new System.Windows.Forms.TextBox();
            this.m_overflowTxt = new System.Windows.Forms.TextBox();
            this.m_zeroNumberTxt = new System.Windows.Forms.TextBox();
            this.m_zeroNumberTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_multiSelectPanel = new System.Windows.Forms.Panel();
            this.m_notMultiSelectPanel = new System.Windows.Forms.Panel();
            this.m_multiSelectPanel.SuspendLayout();
            this.m_notMultiSelectPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_GetNumberTitle
            // 
            this.m_GetNumberTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Optional;
            this.m_GetNumberTitle.Location = new System.Drawing.Point(0, 0);
            this.m_GetNumberTitle.Name = "m_GetNumberTitle";
            this.m_GetNumberTitle.Size = new System.Drawing.Size(750, 20);
            this.m_GetNumberTitle.TabIndex = 1;
            this.m_GetNumberTitle.Text = "GetNumber";
            this.m_GetNumberTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_getNumberException
            // 
            this.m_getNumberException.Location = new System.Drawing.Point(30, 40);
            this.m_getNumberException.Name = "m_getNumberException";
            this.m_getNumberException.Size = new System.Drawing.Size(72, 30);
            this.m_getNumberException.TabIndex = 0;
            this.m_getNumberException.Text = "Exception";
            // 
            // m_getNumberChangeButton
            // 
            this.m_getNumberChangeButton.Location = new System.Drawing.Point(654, 80);
            this.m_getNumberChangeButton.Name = "m_getNumberChangeButton";
            this.m_getNumberChangeButton.Size = new System.Drawing.Size(60, 20);
            this.m_getNumberChangeButton.TabIndex = 2;
            this.m_getNumberChangeButton.Text = "Change";
            this.m_getNumberChangeButton.UseVisualStyleBackColor = true;
            this.m_getNumberChangeButton.Click += new System.EventHandler(this.ClickGetNumberChangeButton);
            // 
            // m_overflowTitle
            // 
            this.m_overflowTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Optional;
            this.m_overflowTitle.Location = new System.Drawing.Point(0, 0);
            this.m_overflowTitle.Name = "m_overflowTitle";
            this.m_overflowTitle.Size = new System.Drawing.Size(750, 20);
            this.m_overflowTitle.TabIndex = 0;
            this.m_overflowTitle.Text = "Overflow";
            this.m_overflowTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_overflowException
            // 
            this.m_overflowException.Location = new System.Drawing.Point(30, 40);
            this.m_overflowException.Name = "m_overflowException";
            this.m_overflowException.Size = new System.Drawing.Size(72, 30);
            this.m_overflowException.TabIndex = 0;
            this.m_overflowException.Text = "Exception";
            // 
            // m_overflowChangeButton
            // 
            this.m_overflowChangeButton.Location = new System.Drawing.Point(654, 80);
            this.m_overflowChangeButton.Name = "m_overflowChangeButton";
            this.m_overflowChangeButton.Size = new System.Drawing.Size(60, 20);
            this.m_overflowChangeButton.TabIndex = 2;
            this.m_overflowChangeButton.Text = "Change";
            this.m_overflowChangeButton.UseVisualStyleBackColor = true;
            this.m_overflowChangeButton.Click += new System.EventHandler(this.ClickOverFlowChangeButton);
            // 
            // m_zeroNumberException
            // 
            this.m_zeroNumberException.Location = new System.Drawing.Point(40, 50);
            this.m_zeroNumberException.Name = "m_zeroNumberException";
            this.m_zeroNumberException.Size = new System.Drawing.Size(72, 30);
            this.m_zeroNumberException.TabIndex = 0;
            this.m_zeroNumberException.Text = "Exception";
            // 
            // m_zeroNumberChangeButton
            // 
            this.m_zeroNumberChangeButton.Location = new System.Drawing.Point(664, 90);
            this.m_zeroNumberChangeButton.Name = "m_zeroNumberChangeButton";
            this.m_zeroNumberChangeButton.Size = new System.Drawing.Size(60, 20);
            this.m_zeroNumberChangeButton.TabIndex = 2;
            this.m_zeroNumberChangeButton.Text = "Change";
            this.m_zeroNumberChangeButton.UseVisualStyleBackColor = true;
            this.m_zeroNumberChangeButton.Click += new System.EventHandler(this.ClickZeroNumberChangeButton);
            // 
            // m_getNumberTxt
            // 
            this.m_getNumberTxt.Location = new System.Drawing.Point(108, 40);
            this.m_getNumberTxt.Multiline = true;
            this.m_getNumberTxt.Name = "m_getNumberTxt";
            this.m_getNumberTxt.ReadOnly = true;
            this.m_getNumberTxt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_getNumberTxt.Size = new System.Drawing.Size(540, 60);
            this.m_getNumberTxt.TabIndex = 1;
            // 
            // m_overflowTxt
            // 
            this.m_overflowTxt.Location = new System.Drawing.Point(108, 40);
            this.m_overflowTxt.Multiline = true;
            this.m_overflowTxt.Name = "m_overflowTxt";
            this.m_overflowTxt.ReadOnly = true;
            this.m_overflowTxt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_overflowTxt.Size = new System.Drawing.Size(540, 60);
            this.m_overflowTxt.TabIndex = 1;
            // 
            // m_zeroNumberTxt
            // 
            this.m_zeroNumberTxt.Location = new System.Drawing.Point(118, 50);
            this.m_zeroNumberTxt.Multiline = true;
            this.m_zeroNumberTxt.Name = "m_zeroNumberTxt";
            this.m_zeroNumberTxt.ReadOnly = true;
            this.m_zeroNumberTxt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_zeroNumberTxt.Size = new System.Drawing.Size(540, 60);
            this.m_zeroNumberTxt.TabIndex = 1;
            // 
            // m_zeroNumberTitle
            // 
            this.m_zeroNumberTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Optional;
            this.m_zeroNumberTitle.Location = new System.Drawing.Point(10, 10);
            this.m_zeroNumberTitle.Name = "m_zeroNumberTitle";
            this.m_zeroNumberTitle.Size = new System.Drawing.Size(750, 20);
            this.m_zeroNumberTitle.TabIndex = 0;
            this.m_zeroNumberTitle.Text = "ZeroNumber";
            this.m_zeroNumberTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_multiSelectPanel
            // 
            this.m_multiSelectPanel.Controls.Add(this.m_overflowChangeButton);
            this.m_multiSelectPanel.Controls.Add(this.m_overflowTxt);
            this.m_multiSelectPanel.Controls.Add(this.m_overflowException);
            this.m_multiSelectPanel.Controls.Add(this.m_overflowTitle);
            this.m_multiSelectPanel.Location = new System.Drawing.Point(10, 130);
            this.m_multiSelectPanel.Name = "m_multiSelectPanel";
            this.m_multiSelectPanel.Size = new System.Drawing.Size(757, 120);
            this.m_multiSelectPanel.TabIndex = 3;
            // 
            // m_notMultiSelectPanel
            // 
            this.m_notMultiSelectPanel.Controls.Add(this.m_GetNumberTitle);
            this.m_notMultiSelectPanel.Controls.Add(this.m_getNumberTxt);
            this.m_notMultiSelectPanel.Controls.Add(this.m_getNumberException);
            this.m_notMultiSelectPanel.Controls.Add(this.m_getNumberChangeButton);
            this.m_notMultiSelectPanel.Location = new System.Drawing.Point(10, 130);
            this.m_notMultiSelectPanel.Name = "m_notMultiSelectPanel";
            this.m_notMultiSelectPanel.Size = new System.Drawing.Size(757, 122);
            this.m_notMultiSelectPanel.TabIndex = 4;
            // 
            // ActionDBComNoticeControl
            // 
            this.Controls.Add(this.m_notMultiSelectPanel);
            this.Controls.Add(this.m_multiSelectPanel);
            this.Controls.Add(this.m_zeroNumberTitle);
            this.Controls.Add(this.m_zeroNumberException);
            this.Controls.Add(this.m_zeroNumberTxt);
            this.Controls.Add(this.m_zeroNumberChangeButton);
            this.Name = "ActionDBComNoticeControl";
            this.Size = new System.Drawing.Size(770, 390);
            this.m_multiSelectPanel.ResumeLayout(false);
            this.m_multiSelectPanel.PerformLayout();
            this.m_notMultiSelectPanel.ResumeLayout(false);
            this.m_notMultiSelectPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        /// <summary>
        /// Constructor
        /// </summary>
        public ActionDBComNoticeControl() 
        {
            // Creates and lays out all child controls; the panels, text boxes and buttons used
            // below exist only after this call.
            InitializeComponent();
        }

        /// <summary>
        /// リソースを読み込む
        /// </summary>
        public override void LoadResource()
        {
            // Applies the project's resource strings to this control and its children through
            // ResourceHelper.
            System.Resources.ResourceManager resources = Properties.Resources.ResourceManager;
            ResourceHelper.LoadResource(resources, this);
       }

        /// <summary>
        /// 画面表示する時の処理です
        /// </summary>
        /// <param name="pageData">遷移元ページデータ</param>
        public override void EnterPage(Common.PageData pageData)
        {
            // Starts from 0 so that a missing GetDBComKind delegate still yields a valid kind.
            ushort dbComType = 0;
            if (GetDBComKind != null)
            {
                dbComType = GetDBComKind();
            }
            // Only kind 5 shows the overflow group; every other value, including 0, shows the
            // multiple-rows group in the same place.
            if (5 == dbComType)
            {
                m_multiSelectPanel.Visible = true;
                m_notMultiSelectPanel.Visible = false;
            }
            else
            {
                m_notMultiSelectPanel.Visible = true;
                m_multiSelectPanel.Visible = false;
            }
            // Fills the three text boxes after the panels are chosen; the zero-rows text is built
            // whatever the kind.
            DataToView();
            // A freshly entered page counts as unedited until a Change dialog returns OK.
            m_editing = false;
        }

        /// <summary>
        /// データを表示する
        /// </summary>
        private void DataToView()
        {
            // 読込
            //データ取得
            DBCommunicationActionFormIF.GetData(JobID, RoutineType, ActionID, out m_dataSet);

            #region 取得テーブルをパースする

            // DB通知テーブル解析
            Dictionary<ushort, DataRow> blRowNoticeList = new Dictionary<ushort, DataRow>();
            // Pre-registers notice codes 2, 3 and 1 with null rows so the lookups below never
            // miss; code 2 feeds the zero-rows text, 3 the multiple-rows text and 1 the overflow
            // text.
            blRowNoticeList.Add(2, null);
            blRowNoticeList.Add(3, null);
            blRowNoticeList.Add(1, null);

            // The table may be absent from the DataSet; then every notice row stays null and
            // notice texts show empty data.
            DataTable blTable = m_dataSet.Tables["DB_NTC_DAT"];
            if (null != blTable)
            {
                foreach (DataRow blRow in blTable.Rows)
                {
                    //通知条件コード
                    ushort noticeCode = (ushort)blRow["DB_NTC_CD"];
                    // The indexer overwrites the placeholder; if two rows share a code, the last
                    // one wins, and a code outside 1 to 3 is stored but never read.
                    blRowNoticeList[noticeCode] = blRow;
                }
            }
            // 例外設定条件＆
            blTable = m_dataSet.Tables["EXCEPTION_CONDITIONS"];
            if (null != blTable)
            {
                // The texts are rebuilt only when exactly one exception-condition row exists; with
                // none or several, all three text boxes keep their previous content.
                if (1 == blTable.Rows.Count)
                {
                    DataRow blRowException = blTable.Rows[0];
                    // DB通信種別
                    ushort dbComType = 0;
                    // The kind is fetched again here rather than reused from EnterPage, because
                    // LoadChildData also reaches this method.
                    if (GetDBComKind != null)
                    {
                        dbComType = GetDBComKind();
                    }

                    // One DataHelper is shared by all three builders and disposed as soon as the
                    // texts are assigned.
                    using (DataHelper dataHelper = new DataHelper())
                    {
                        // 0件に対する振る舞い
                        m_zeroNumberTxt.Text = this.MakeContentsNoTarget(dbComType,
                                                                   blRowException,
                                                                   blRowNoticeList[2],
                                                                   dataHelper);

                        // 複数件に対する振る舞い
                        m_getNumberTxt.Text = this.MakeContentsMulti(dbComType,
                                                               blRowException,
                                                               blRowNoticeList[3],
                                                               dataHelper);

                        // オーバーフローに対する振る舞い
                        m_overflowTxt.Text = this.MakeContentsOverflow(dbComType,
                                                               blRowException,
                                                               blRowNoticeList[1],
                                                               dataHelper);
                    }
                }
            }
            #endregion
       }

        /// <summary>
        /// 0件についての表示内容を作る
        /// </summary>
        /// <param name="dbComType">DB通信種別</param>
        /// <param name="blRowException">例外条件設定</param>
        /// <param name="blRowNotice">通知動作指定</param>
        /// <param name="dataHelper">データヘルパー</param>
        /// <returns>表示内容</returns>
        private string MakeContentsNoTarget(ushort dbComType,
                                            DataRow blRowException,
                                            DataRow blRowNotice,
                                            DataHelper dataHelper)
        {
            // Builds the zero-rows summary as behaviour text, then a delimiter and the notice
            // text, then extra parts that depend on the communication kind.
            StringBuilder contents = new StringBuilder();

            // 0件時の振る舞い
            ushort noTargetBehavior = (ushort)blRowException["NO_TRGT_BHVR_CD"];
            contents.Append(Properties.Resources.ActionDBComNoticeControl_Contents_NoTargetBehavior);
            contents.Append(MakeTextNoTargetBehavior(noTargetBehavior));
            // 0件時の通知
            ushort noTargetNotice = (ushort)blRowException["NO_TRGT_NTC_FG"];
            contents.Append(Properties.Resources.ActionDBComNoticeControl_Contents_Delimiter);
            contents.Append(Properties.Resources.ActionDBComNoticeControl_Contents_Notice);
            contents.Append(MakeTextNoTargetNotice(noTargetNotice,
                                                   blRowNotice,
                                                   dataHelper));
            // DB通信種別が複数選択の場合と、メモリバッファリングの場合
            if ((1 == dbComType) ||
                (5 == dbComType))
            {
                // 0件時の受信結果クリア
                ushort noTargetClear = (ushort)blRowException["NO_TRGT_CLR_FG"];
                contents.Append(Properties.Resources.ActionDBComNoticeControl_Contents_Delimiter);
                // Kinds 1 and 5 both add the clear-result part, but with different labels; for
                // example, kind 5 with NO_TRGT_CLR_FG = 1 appends the delimiter, the multi-select
                // clear label and the clear text.
                if (5 == dbComType)
                {
                    contents.Append(Properties.Resources.ActionDBComNoticeControl_Contents_NoTargetClear_MultiSelect);
                }
                else
                {
                    contents.Append(Properties.Resources.ActionDBComNoticeControl_Contents_NoTargetClear);
                }
                contents.Append(MakeTextNoTargetClear(noTargetClear));
            }
            // DB通信種別が上書き読込の場合
            if (3 == dbComType)
            {
                // 0件時の受信結果挿入
                ushort noTargetInsert = (ushort)blRowException["NO_TRGT_INS_FG"];
                // Only kind 3 adds the insert-result part, so kinds 1, 3 and 5 each end up with
                // one extra part, and any other kind with none.
                contents.Append(Properties.Resources.ActionDBComNoticeControl_Contents_Delimiter);
                contents.Append(Properties.Resources.ActionDBComNoticeControl_Contents_NoTargetInsert);
                contents.Append(MakeTextNoTargetInsert(noTargetInsert));
            }

            return contents.ToString();
        }

        /// <summary>
        /// 複数件についての表示内容を作る
        /// </summary>
        /// <param name="dbComType">DB通信種別</param>
        /// <param name="blRowException">例外条件設定</param>
        /// <param name="blRowNotice">通知動作指定</param>
        /// <param name="dataHelper">データヘルパー</param>
        /// <returns>表示内容</returns>
        private string MakeContentsMulti(ushort dbComType,
                                         DataRow blRowException,
                                         DataRow blRowNotice,
                                         DataHelper dataHelper)
        {
            StringBuilder contents = new StringBuilder();

            // 複数件時の振る舞い
            ushort multiBehavior = (ushort)blRowException["MLT_BHVR_CD"];
            contents.Append(Properties.Resources.ActionDBComNoticeControl_Contents_MultiBehavior);
            contents.Append(MakeTextMultiBehavior(multiBehavior));
            // 複数件時の通知
            ushort multiNotice = (ushort)blRowException["MLT_NTC_FG"];
            contents.Append(Properties.Resources.ActionDBComNoticeControl_Contents_Delimiter);
            contents.Append(Properties.Resources.ActionDBComNoticeControl_Contents_Notice);
            contents.Append(MakeTextMultiNotice(multiNotice, blRowNotice, dataHelper));

            // Only kind 1 adds the receive-data-select part; for kind 5 this text box is hidden
            // anyway.
            if (1 == dbComType)
            {
                // 複数件時に受信データ選択
                ushort multiSelect = (ushort)blRowException["MLT_SLCT_FG"];
                contents.Append(Properties.Resources.ActionDBComNoticeControl_Contents_Delimiter);
                contents.Append(Properties.Resources.ActionDBComNoticeControl_Contents_MultiSelect);
                contents.Append(MakeTextMultiSelect(multiSelect));
            }

            return contents.ToString();
        }
        
        /// <summary>
        /// オーバーフローについての表示内容を作る
        /// </summary>
        /// <param name="dbComType">DB通信種別</param>
        /// <param name="blRowException">例外条件設定</param>
        /// <param name="blRowNotice">通知動作指定</param>
        /// <param name="dataHelper">データヘルパー</param>
        /// <returns>表示内容</returns>
        private string MakeContentsOverflow(ushort dbComType,
                                            DataRow blRowException,
                                            DataRow blRowNotice,
                                            DataHelper dataHelper)
        {
            StringBuilder contents = new StringBuilder();

            // オーバーフロー時の振る舞い
            ushort overflowBehavior = (ushort)blRowException["OVFLW_BHVR_CD"];
            contents.Append(Properties.Resources.ActionDBComNoticeControl_Contents_OverflowBehavior);
            contents.Append(MakeTextOverflowBehavior(overflowBehavior));
            // オーバーフロー時の通知
            ushort overflowNotice = (ushort)blRowException["OVFLW_NTC_FG"];
            contents.Append(Properties.Resources.ActionDBComNoticeControl_Contents_Delimiter);
            contents.Append(Properties.Resources.ActionDBComNoticeControl_Contents_Notice);
            contents.Append(MakeTextOverflowNotice(overflowNotice, blRowNotice, dataHelper));

            // Only kind 5 adds the select part, the only kind for which the overflow panel is
            // shown.
            if (5 == dbComType)
            {
                // オーバーフロー時に受信データ選択
                ushort overflowSelect = (ushort)blRowException["OVFLW_SLCT_FG"];
                contents.Append(Properties.Resources.ActionDBComNoticeControl_Contents_Delimiter);
                contents.Append(Properties.Resources.ActionDBComNoticeControl_Contents_OverflowSelect);
                contents.Append(MakeTextOverflowSelect(overflowSelect));
            }
            return contents.ToString();
        }

        /// <summary>
        /// 0件時の動作文言を作る
        /// </summary>
        /// <param name="behavior">0件時の動作</param>
        /// <returns>0件時の動作文言</returns>
        private string MakeTextNoTargetBehavior(ushort behavior)
        {
            string text = string.Empty;
            // Codes 1, 2 and 3 each map to their own resource text; any other code yields an empty
            // string, so only the label prefix appears.
            if (1 == behavior)
            {
                text = Properties.Resources.ActionDBComNoticeControl_ContentsNoTargetBehavior_Success;
            }
            else if (2 == behavior)
            {
                text = Properties.Resources.ActionDBComNoticeControl_ContentsNoTargetBehavior_Failure;
            }
            else if (3 == behavior)
            {
                text = Properties.Resources.ActionDBComNoticeControl_ContentsNoTargetBehavior_Interrupt;
            }
            // Never returns null, so the StringBuilder always receives a string.
            return text;
        }

        /// <summary>
        /// 0件時の通知文言を作る
        /// </summary>
        /// <param name="notice">0件時の通知</param>
        /// <param name="blRowNotice">通知動作指定</param>
        /// <param name="dataHelper">データヘルパー</param>
        /// <returns>0件時の通知文言</returns>
        private string MakeTextNoTargetNotice(ushort notice, DataRow blRowNotice, DataHelper dataHelper)
        {
            string text = string.Empty;
            // Only code 1 produces a notice text; every other value, including 0, reads as no
            // notice.
            if (1 == notice)
            {
                // 送信先のデータ
                string dstDataText = MakeTextDstData(blRowNotice, dataHelper);
                // 受信元のデータ
                string srcDataText = MakeTextSrcData(blRowNotice, dataHelper);

                // The format resource takes the destination text as {0} and the source text as
                // {1}; both are empty when no DB_NTC_DAT row exists for this case.
                text = string.Format(Properties.Resources.ActionDBComNoticeControl_ContentsNotice_Notice, dstDataText, srcDataText);
            }
            else
            {
                // Unlike the behaviour helpers, an unknown code here still gets a text, the
                // not-notice one.
                text = Properties.Resources.ActionDBComNoticeControl_ContentsNotice_NotNotice;
            }
            return text;
        }

        /// <summary>
        /// 0件時の受信結果クリア文言を作る
        /// </summary>
        /// <param name="clear">0件時の受信結果クリア</param>
        /// <returns>0件時の受信結果クリア文言</returns>
        private string MakeTextNoTargetClear(ushort clear)
        {
            string text = string.Empty;
            // Treats only 1 as set; every other value shows the not-clear text.
            if (1 == clear)
            {
                text = Properties.Resources.ActionDBComNoticeControl_ContentsNoTargetClear_Clear;
            }
            else
            {
                text = Properties.Resources.ActionDBComNoticeControl_ContentsNoTargetClear_NotClear;
            }
            return text;
        }

        /// <summary>
        /// 0件時の受信結果挿入文言を作る
        /// </summary>
        /// <param name="insert">0件時の受信結果挿入</param>
        /// <returns>0件時の受信結果挿入文言</returns>
        private string MakeTextNoTargetInsert(ushort insert)
        {
            string text = string.Empty;
            // Treats only 1 as set; every other value shows the not-insert text.
            if (1 == insert)
            {
                text = Properties.Resources.ActionDBComNoticeControl_ContentsNoTargetInsert_Insert;
            }
            else
            {
                text = Properties.Resources.ActionDBComNoticeControl_ContentsNoTargetInsert_NotInsert;
            }
            return text;
        }

        /// <summary>
        /// 複数件時の動作文言を作る
        /// </summary>
        /// <param name="behavior">複数件時の動作</param>
        /// <returns>複数件時の動作文言</returns>
        private string MakeTextMultiBehavior(ushort behavior)
        {
            string text = string.Empty;
            // Same mapping rule as the zero-rows behaviour: 1, 2 or 3 select a text, anything else
            // yields empty.
            if (1 == behavior)
            {
                text = Properties.Resources.ActionDBComNoticeControl_ContentsMultiBehavior_Success;
            }
            else if (2 == behavior)
            {
                text = Properties.Resources.ActionDBComNoticeControl_ContentsMultiBehavior_Failure;
            }
            else if (3 == behavior)
            {
                text = Properties.Resources.ActionDBComNoticeControl_ContentsMultiBehavior_Interrupt;
            }

            return text;
        }

        /// <summary>
        /// 複数件時の通知文言を作る
        /// </summary>
        /// <param name="notice">複数件時の通知</param>
        /// <param name="blRowNotice">通知動作指定</param>
        /// <param name="dataHelper">データヘルパー</param>
        /// <returns>複数件時の通知文言</returns>
        private string MakeTextMultiNotice(ushort notice, DataRow blRowNotice, DataHelper dataHelper)
        {
            string text = string.Empty;
            // Same rule as the zero-rows notice, but fed with the notice row registered under code
            // 3.
            if (1 == notice)
            {
                // 送信先のデータ
                string dstDataText = MakeTextDstData(blRowNotice, dataHelper);
                // 受信元のデータ
                string srcDataText = MakeTextSrcData(blRowNotice, dataHelper);

                text = string.Format(Properties.Resources.ActionDBComNoticeControl_ContentsNotice_Notice, dstDataText, srcDataText);
            }
            else
            {
                text = Properties.Resources.ActionDBComNoticeControl_ContentsNotice_NotNotice;
            }
            return text;
        }

        /// <summary>
        /// 複数件時の受信データ選択文言を作る
        /// </summary>
        /// <param name="select">複数件時の受信データ選択</param>
        /// <returns>複数件時の受信データ選択文言</returns>
        private string MakeTextMultiSelect(ushort select)
        {
            string text = string.Empty;
            // Treats only 1 as selecting; every other value shows the not-select text.
            if (1 == select)
            {
                text = Properties.Resources.ActionDBComNoticeControl_ContentsMultiSelect_Select;
            }
            else
            {
                text = Properties.Resources.ActionDBComNoticeControl_ContentsMultiSelect_NotSelect;
            }
            return text;
        }

        /// <summary>
        /// オーバーフロー時の動作文言を作る
        /// </summary>
        /// <param name="behavior">オーバーフロー時の動作</param>
        /// <returns>オーバーフロー時の動作文言</returns>
        private string MakeTextOverflowBehavior(ushort behavior)
        {
            string text = string.Empty;
            // Same mapping rule as the other behaviour helpers, with the overflow resource texts.
            if (1 == behavior)
            {
                text = Properties.Resources.ActionDBComNoticeControl_ContentsOverflowBehavior_Success;
            }
            else if (2 == behavior)
            {
                text = Properties.Resources.ActionDBComNoticeControl_ContentsOverflowBehavior_Failure;
            }
            else if (3 == behavior)
            {
                text = Properties.Resources.ActionDBComNoticeControl_ContentsOverflowBehavior_Interrupt;
            }

            return text;
        }

        /// <summary>
        /// オーバーフロー時の通知文言を作る
        /// </summary>
        /// <param name="notice">オーバーフロー時の通知</param>
        /// <param name="blRowNotice">通知動作指定</param>
        /// <param name="dataHelper">データヘルパー</param>
        /// <returns>オーバーフロー時の通知文言</returns>
        private string MakeTextOverflowNotice(ushort notice, DataRow blRowNotice, DataHelper dataHelper)
        {
            string text = string.Empty;
            // Same rule as the other notice helpers, fed with the notice row registered under code
            // 1.
            if (1 == notice)
            {
                // 送信先のデータ
                string dstDataText = MakeTextDstData(blRowNotice, dataHelper);
                // 受信元のデータ
                string srcDataText = MakeTextSrcData(blRowNotice, dataHelper);

                text = string.Format(Properties.Resources.ActionDBComNoticeControl_ContentsNotice_Notice, dstDataText, srcDataText);
            }
            else
            {
                text = Properties.Resources.ActionDBComNoticeControl_ContentsNotice_NotNotice;
            }
            return text;
        }

        /// <summary>
        /// オーバーフロー時の受信データ選択文言を作る
        /// </summary>
        /// <param name="select">オーバーフロー時の受信データ選択</param>
        /// <returns>オーバーフロー時の受信データ選択文言</returns>
        private string MakeTextOverflowSelect(ushort select)
        {
            string text = string.Empty;
            // Treats only 1 as selecting; every other value shows the not-select text.
            if (1 == select)
            {
                text = Properties.Resources.ActionDBComNoticeControl_ContentsOverflowSelect_Select;
            }
            else
            {
                text = Properties.Resources.ActionDBComNoticeControl_ContentsOverflowSelect_NotSelect;
            }
            return text;
        }

        /// <summary>
        /// 送信先のデータを作る
        /// </summary>
        /// <param name="blRowNotice">通知動作指定</param>
        /// <param name="dataHelper">データヘルパー</param>
        /// <returns>送信先のデータ</returns>
        private string MakeTextDstData(DataRow blRowNotice, DataHelper dataHelper)
        {
            string text = string.Empty;
            // A null row means no notice row was read for this case, and the result stays empty.
            if (null != blRowNotice)
            {
                // 送信先データ種類
                ushort dstDataClass = (ushort)blRowNotice["DST_CLS_CD"];
                // 送信先データ対象ID
                ushort dstDataTargetId = (ushort)blRowNotice["DST_DT_TG_ID"];
                // 送信先データID
                ushort dstDataId = (ushort)blRowNotice["DST_DT_ID"];

                // The destination is described without a data type or constant, so 0 and an empty
                // string are passed for those two arguments.
                Data.Data data = dataHelper.MakeData(dstDataClass, dstDataTargetId, dstDataId, 0, string.Empty);
                text = data.ToString();
            }
            return text;
        }

        /// <summary>
        /// 受信元のデータを作る
        /// </summary>
        /// <param name="blRowNotice">通知動作指定</param>
        /// <param name="dataHelper">データヘルパー</param>
        /// <returns>受信元のデータ</returns>
        private string MakeTextSrcData(DataRow blRowNotice, DataHelper dataHelper)
        {
            string text = string.Empty;
            // A null row gives an empty source text, matching MakeTextDstData.
            if (null != blRowNotice)
            {
                // 受信データ種類
                ushort srcDataClass = (ushort)blRowNotice["SRC_CLS_CD"];
                // 受信データ対象ID
                ushort srcDataTargetId = (ushort)blRowNotice["SRC_DT_TG_ID"];
                // 受信データID
                ushort srcDataId = (ushort)blRowNotice["SRC_DT_ID"];
                // 受信データ種別
                ushort srcDataTypeCode = (ushort)blRowNotice["SRC_DT_TYP_CD"];
                // 参照データ番号
                string srcDataConst = (string)blRowNotice["SRC_CNST"];

                // Unlike the destination, the source passes its own data type code and constant
                // text, so the shown text can include a constant value.
                Data.Data data = dataHelper.MakeData(srcDataClass, srcDataTargetId, srcDataId, srcDataTypeCode, srcDataConst);
                text = data.ToString();
            }
            return text;
        }

        /// <summary>
        /// 指定ページから離れることが出来るかどうかを返す。
        /// </summary>
        /// <param name="pageData">遷移するページデータ</param>
        /// <returns>指定ページへ遷移することができますか？ できる：true できない：false</returns>
        public override bool CanLeavePage(Common.PageData pageData)
        {
            bool result = true;

            // The checks run only when the page is being closed with OK; any other page result
            // lets the user leave at once.
            if (Common.PageResult.OK == PageResult)
            {
                // Delegates to CanLeavePageOK, which may show an error and block the page change.
                result = this.CanLeavePageOK();
            }

            return result;
        }

        /// <summary>
        /// 遷移できるかどうか
        /// </summary>
        /// <returns>遷移できるかどうか</returns>
        private bool CanLeavePageOK()
        {
            // Starts as allowed; each failed check below sets it to false after showing its
            // errors.
            bool result = true;

            // データチェック

            DataSet errors;

            // 複数件時の動作のチェック
            if (!DBCommunicationActionFormIF.CheckMultiBehavior(JobID, RoutineType, ActionID, out errors))
            {
                // 正常終了以外はエラー
                MessageHelper.ShowError(this, errors, string.Empty);
                // The DB notice check is in the else branch, so it runs only after the
                // multiple-behaviour check passes, and at most one error dialog is shown.
                result = false;
            }

            // DB通知のチェック
            else if (!DBCommunicationActionFormIF.CheckDbNotice(JobID, RoutineType, ActionID, out errors))
            {
                // 正常終了以外はエラー
                MessageHelper.ShowError(this, errors, string.Empty);
                // The errors DataSet from the failed check is shown as is, with no extra message
                // text.
                result = false;

            }

            // True only when both checks pass.
            return result;
        }

        /// <summary>
        /// 指定ページから離れる時の処理です
        /// </summary>
        /// <param name="pageData">遷移するページデータ</param>
        public override void LeavePage(Common.PageData pageData)
        {
        }

        /// <summary>
        /// このノードのデータの変更中かどうかを返す。
        /// </summary>
        /// <returns></returns>
        public override bool IsEditing()
        {
            // Set to true by a Change dialog that returns OK and to false only by EnterPage;
            // LoadChildData leaves it unchanged.
            return m_editing;
        }

        /// <summary>
        /// 「変更」ボタンのクリック
        /// </summary>
        /// <param name="sender">処理を発行したControl</param>
        /// <param name="e">e</param>
        private void ClickZeroNumberChangeButton(object sender, EventArgs e)
        {
            // Runs before the dialog opens, so the dialog works on data that includes what this
            // page holds.
            DoFlushData();

            // The dialog opens only when IsDbBufferingNotice returns false for this job; otherwise
            // an error message is shown and nothing changes.
            if (false == DBCommunicationActionFormIF.IsDbBufferingNotice(JobID))
            {
                DialogResult dialogResult;
                ushort dbComType = 0;
                // The form is disposed when the using block ends, so the dialog result is kept in
                // a local variable.
                using (ActionZeroNumberForm form = new ActionZeroNumberForm())
                {
                    form.ActionID = ActionID;
                    form.RoutineType = RoutineType;
                    form.JobID = JobID;
                    if (GetDBComKind != null)
                    {
                        dbComType = GetDBComKind();
                        // DBComType is set only when the delegate exists; otherwise the form keeps
                        // its own default.
                        form.DBComType = dbComType;
                    }
                    // Blocks until the user closes the modal dialog.
                    dialogResult = form.ShowDialogEx(this);
                }

                // Cancel or any non-OK result leaves both the displayed data and the editing flag
                // unchanged.
                if (dialogResult == DialogResult.OK)
                {
                    DoLoadData();
                    // Marks the page as edited so that IsEditing reports the change.
                    m_editing = true;
                }
            }
            else
            {
                // Shown instead of the dialog when IsDbBufferingNotice returns true.
                string errText = Properties.Messages.ActionDBComControl_CannotClickChangeButton;
                MessageHelper.ShowError(this, errText);
            }
        }

        /// <summary>
        /// 「変更」ボタンのクリック
        /// </summary>
        /// <param name="sender">処理を発行したControl</param>
        /// <param name="e">e</param>
        private void ClickGetNumberChangeButton(object sender, EventArgs e)
        {
            DoFlushData();

            // Same guard and flow as the zero-rows button, but with the multiple-rows dialog.
            if (false == DBCommunicationActionFormIF.IsDbBufferingNotice(JobID))
            {
                DialogResult dialogResult;
                ushort dbComType = 0;
                using (ActionGetNumberForm form = new ActionGetNumberForm())
                {
                    form.ActionID = ActionID;
                    form.RoutineType = RoutineType;
                    form.JobID = JobID;
                    if (GetDBComKind != null)
                    {
                        dbComType = GetDBComKind();
                        form.DBComType = dbComType;
                    }
                    dialogResult = form.ShowDialogEx(this);
                }

                if (dialogResult == DialogResult.OK)
                {
                    DoLoadData();
                    m_editing = true;
                }
            }
            else
            {
                string errText = Properties.Messages.ActionDBComControl_CannotClickChangeButton;
                MessageHelper.ShowError(this, errText);
            }
        }

        /// <summary>
        /// 「変更」ボタンのクリック
        /// </summary>
        /// <param name="sender">処理を発行したControl</param>
        /// <param name="e">e</param>
        private void ClickOverFlowChangeButton(object sender, EventArgs e)
        {
            // Saves pending data first, as the other Change buttons do.
            DoFlushData();

            DialogResult dialogResult;
            ushort dbComType = 0;
            // This handler opens its dialog without calling IsDbBufferingNotice, unlike the other
            // two Change buttons.
            using (ActionOverflowForm form = new ActionOverflowForm())
            {
                form.ActionID = ActionID;
                form.RoutineType = RoutineType;
                form.JobID = JobID;
                if (GetDBComKind != null)
                {
                    dbComType = GetDBComKind();
                    form.DBComType = dbComType;
                }
                dialogResult = form.ShowDialogEx(this);
            }

            // Reloads and marks the page as edited only on OK, like the other Change buttons.
            if (dialogResult == DialogResult.OK)
            {
                DoLoadData();
                m_editing = true;
            }
        }

        /// <summary>
        /// 再読み込み
        /// </summary>
        public override void LoadChildData()
        {
            // Rebuilds the three texts from freshly read data, but keeps the current panel choice
            // and the editing flag.
            DataToView();
        }
    }
}
