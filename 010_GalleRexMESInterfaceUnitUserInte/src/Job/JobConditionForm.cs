/*
 * Dialog that hosts a JobConditionControl for one job condition, forwards ConditionID, Order,
 * JobID, CombinationType and the setting state to it, and maps its page result to DialogResult.
 * The control's PageClosed event calls Close. Closing asks CanLeavePage, cancels on refusal and
 * otherwise calls LeavePage before setting OK or Cancel. LoadForm loads resources, enters the page
 * and then rebuilds the title from the order. The title shows an event or premise label when
 * CombinationType is 4 and the plain order number otherwise.
 */
using System;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    ///<summary>
    /// ジョブ実行条件詳細フォームクラス
    ///</summary>
    public class JobConditionForm : DialogForm
    {
        #region メンバ変数

        ///<summary>
        ///コンポーネント管理イテレータ
        ///</summary>
        private System.ComponentModel.IContainer components;

        ///<summary>
        ///ジョブ実行条件コントロール
        ///</summary>
        private JobConditionControl m_conditionControl;

        #endregion

        #region 構築・破棄

        ///<summary>
        ///コンストラクタ
        ///</summary>
        public JobConditionForm()
        {
            // フォーム設計者デザイン
            InitializeComponent();

            // 小改修
            AcceptButton = m_conditionControl.AcceptButton;
            // These assignments depend on the control created in InitializeComponent; they route
            // Enter and Esc to the control's buttons.
            CancelButton = m_conditionControl.CancelButton;
        }

        #endregion

        #region フォームイベントハンドラ

        ///<summary>
        /// Form.Closingイベントハンドラ
        ///</summary>
        ///<param name="sender">イベント発生元オブジェクト</param>
        ///<param name="e">イベント引数</param>
        public void FormClosingConditionForm(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // ページ遷移可能かチェック
            bool canLeave = m_conditionControl.CanLeavePage(null);
            // A refusal keeps the dialog open and skips LeavePage and the result mapping.
            if (canLeave == false)
            {
                e.Cancel = true;
                return;
            }

            // 各ページに遷移通知
            m_conditionControl.LeavePage(null);

            // フォームの結果を設定
            if (PageResult.OK == m_conditionControl.PageResult)
            {
                // Only PageResult.OK yields DialogResult.OK; anything else yields Cancel.
                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        ///<summary>
        /// Form.Loadイベントハンドラ
        ///</summary>
        ///<param name="sender">イベント発生元オブジェクト</param>
        ///<param name="e">イベント引数</param>
        public void LoadConditionForm(object sender, EventArgs e)
        {
        }
        #endregion

        #region フォーム共通処理オーバーライド

        ///<summary>
        ///リソースの読込み
        ///このメソッドは、モードや言語の切替え時に呼び出される
        ///インスタンス生成時に呼び出される場合も有る
        ///</summary>
        public override void LoadResource()
        {
            // リソースデータを獲得
            System.Resources.ResourceManager resourceManager = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ResourceManager;

            // リソースの適用
            ResourceHelper.LoadResource(resourceManager, this);
            // This sets the title from the unformatted resource text; LoadForm calls this method
            // first and then replaces the title with a version that includes the order.
            this.Text = Properties.Resources.JobConditionForm_Text;
        }
        #endregion

        #region コントロールイベントハンドラ

        ///<summary>
        ///ページ遷移要求通知を受信する
        ///</summary>
        ///<param name="sender">イベント発生元オブジェクト</param>
        ///<param name="e">イベント引数</param>
        private void PageClosedConditionControl(object sender, EventArgs e)
        {
            // フォームを閉じる
            Close();
        }
        #endregion

        #region プロパティ

        ///<summary>
        ///ConditionID
        ///</summary>
        public UInt16 ConditionID
        {
            // These properties read and write the control directly, so they cover the form's whole
            // state for the condition.
            get { return m_conditionControl.ConditionID; }
            set { m_conditionControl.ConditionID = value; }
        }

        ///<summary>
        ///オーダ情報
        ///</summary>
        public UInt16 Order
        {
            get { return m_conditionControl.Order; }
            set { m_conditionControl.Order = value; }
        }

        ///<summary>
        ///ジョブID
        ///</summary>
        public UInt16 JobID
        {
            get { return m_conditionControl.JobID; }
            set { m_conditionControl.JobID = value; }
        }

        ///<summary>
        ///NOT/MULTI区分
        ///</summary>
        public UInt16 CombinationType
        {
            get { return m_conditionControl.CombinationType; }
            set { m_conditionControl.CombinationType = value; }
        }

        /// <summary>
        /// ジョブの操作状態
        /// </summary>
        public JobSettingState JobSettingState
        {
            // This property is write-only: the value goes to the control's SettingState and cannot
            // be read back through the form.
            set
            {
                m_conditionControl.SettingState = value;
            }
        }

        #endregion

        #region メソッド
        ///<summary>
        ///ページコントロールを返す
        ///</summary>
        ///<returns>コントロール</returns>
        public override System.Collections.Generic.List<PageControl> GetPageControlList()
        {
            // The page list comes entirely from the hosted control.
            return m_conditionControl.GetPageData();
        }
        ///<summary>
        ///フォームを初期化
        ///</summary>
        public override void LoadForm()
        {
            //リソース更新
            LoadResource();
            //タブページ初期化
            m_conditionControl.EnterPage(null);

            string OrderResource;
            // Combination type 4 picks the event or the premise label, depending on what
            // JobCommon.IsEventRow returns for this order; any other type shows the plain order
            // number.
            if (this.CombinationType == 4)
            {
                if (JobCommon.IsEventRow(this.CombinationType, this.Order))
                {
                    OrderResource = string.Format(Properties.Resources.JobTriggerControl_m_gridTrigger_Event, this.Order - 4);
                    OrderResource = string.Format(Properties.Resources.JobTriggerControl_m_gridTrigger_Event, "");

                }
                else
                {
                    OrderResource = string.Format(Properties.Resources.JobTriggerControl_m_gridTrigger_Premise, this.Order);
                    OrderResource = string.Format(Properties.Resources.JobTriggerControl_m_gridTrigger_Premise, ""); 
                }
            }
            else
            {
                // For example, a combination type other than 4 with Order 12 gives the text "12".
                OrderResource = this.Order.ToString();
            }

            // This runs after LoadResource and overrides the unformatted title set there; calling
            // LoadResource on its own later resets the title to the unformatted text.
            this.Text = string.Format(Properties.Resources.JobConditionForm_Text, OrderResource);
        }
        #endregion

        #region 構築子・デストラクタ
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Only components is disposed here; the hosted control is a child in Controls and is
            // released by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_conditionControl = new JobConditionControl();
            this.SuspendLayout();
            // 
            // m_conditionControl
            // 
            this.m_conditionControl.CombinationType = ((ushort)(0));
            this.m_conditionControl.ConditionID = ((ushort)(0));
            this.m_conditionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_conditionControl.JobID = ((ushort)(0));
            this.m_conditionControl.Location = new System.Drawing.Point(0, 0);
            this.m_conditionControl.Name = "m_conditionControl";
            this.m_conditionControl.Order = ((ushort)(0));
            this.m_conditionControl.Size = new System.Drawing.Size(750, 500);
            this.m_conditionControl.TabIndex = 0;
            this.m_conditionControl.PageClosed += new System.EventHandler(this.PageClosedConditionControl);
            // 
            // JobConditionForm
            // 
            this.ClientSize = new System.Drawing.Size(750, 500);
            this.Controls.Add(this.m_conditionControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "JobConditionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingConditionForm);
            this.Load += new System.EventHandler(this.LoadConditionForm);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
