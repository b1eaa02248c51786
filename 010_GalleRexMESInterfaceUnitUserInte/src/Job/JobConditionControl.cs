/*
 * Edits one trigger condition of a job as a Windows Forms page. A condition-type combo and a
 * detail-type combo choose which of eight child trigger pages is shown, all stacked in panel2.
 * EnterPage prepares the data through ConditionSetFormIF, gives every child page the job and
 * condition IDs, and fills the view through DataToView. DataToView sets the combos through
 * SetConditionType and SetDetailType, which end in ChangePage. The OK and Cancel buttons only
 * record m_workPageResult; CanLeavePage later validates and commits, or confirms and rolls back.
 * SettingState must be assigned before EnterPage, because EnterPage and the leave paths use it
 * without a null check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
	/// <summary>
	/// トリガ条件設定画面
	/// </summary>
	public class JobConditionControl : PageControl
	{
		#region フィールド
		/// <summary>
		/// OK/CANCELボタンの押下状態
		/// </summary>
		private PageResult m_workPageResult;

		/// <summary>
		/// DataSet
		/// </summary>
		private DataSet m_dataSet;

		/// <summary>
		/// 変更イベント発行の一時停止フラグ
		/// </summary>
		private bool m_ignoreChangedConditionType;
		/// <summary>
		/// Counterpart of m_ignoreChangedConditionType for the detail combo. SetDetailType holds it
		/// true while it sets the combo and switches pages, so SelectionChangingComboDetailType
		/// skips that work.
		/// </summary>
		private bool m_ignoreChangedDetailType;

		/// <summary>
		/// 編集中か
		/// </summary>
		private bool m_editing;

		/// <summary>
		/// 現在表示されているページ
		/// </summary>
		private PageControl m_currentPage;

		/// <summary>
		/// 条件・条件詳細のインデックス記憶
		/// </summary>
		private MemoryComboIndex m_comboIndex;

		/// <summary>
		/// InitializeComponent does not assign this, and Dispose disposes it only when it is
		/// non-null.
		/// </summary>
		private IContainer components;
		private Label m_conditionOutline;
		private Label m_conditionKind;
		private Panel panel1;
		private Button m_okButton;
		private Button m_cancelButton;
		private Panel panel2;
		private Label m_conditionKindExplanation;
		/// <summary>
		/// Holds UI condition codes such as 20, 21, 30, 40, 50 and 60, which GetPageControl and
		/// SetNote branch on. ViewToData converts the selected code with UI2BLConditionType before
		/// storing it.
		/// </summary>
		private CustomComboBox m_comboConditionType;
		/// <summary>
		/// The eight trigger pages share one location and size in panel2. ChangePage keeps only the
		/// page in m_currentPage visible.
		/// </summary>
		private JobTriggerUnitStateTriggerControl m_unitStateMESControl;
		private JobTriggerCycleControl m_cycleTimerControl;
		private JobTriggerFixedTimeControl m_fixedTimeControl;
		private JobTriggerValueWatchControl m_valueWatchControl;
		private Label m_detailKind;
		/// <summary>
		/// ChangePage enables this combo only for conditions 30 and 40 and refills its list for
		/// that condition.
		/// </summary>
		private CustomComboBox m_comboDetailType;
		private JobTriggerHandShakeControl m_handshakeControl;
		private JobTriggerCycleBaseTimeControl m_cycleClockControl;
		private JobTriggerControlCPUControl m_unitStateCPUControl;
		private GroupTitleLabel m_conditionTitle;
		private JobTriggerValueChangedControl m_valueChangedControl;

		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public JobConditionControl()
		{
			// Must run first, because every later line uses controls that it creates.
			this.InitializeComponent();

			m_ignoreChangedConditionType = false;
			m_ignoreChangedDetailType = false;

			// コンボボックスの選択肢を作る
			JobCommon.SetComboTriggerConditionType(m_comboConditionType, 0, true);
			// This first fill is replaced whenever ChangePage switches to condition 30 or 40.
			JobCommon.SetComboTriggerDetailType(m_comboDetailType, ushort.MaxValue);
			// Remembers the detail-combo index for each condition, so a later switch back to a
			// condition can restore it through LoadCombo2Index.
			m_comboIndex = new MemoryComboIndex(m_comboConditionType, m_comboDetailType);
			// Conditions 10, 60, 20, 21 and 50 are registered through SetIgnoreCombo1Index. Only
			// 30 and 40 get a starting detail index, 1, matching the two conditions for which
			// ChangePage enables the detail combo.
			m_comboIndex.SetIgnoreCombo1Index((ushort)10);
			m_comboIndex.SetIgnoreCombo1Index((ushort)60);
			m_comboIndex.SetIgnoreCombo1Index((ushort)20);
			m_comboIndex.SetIgnoreCombo1Index((ushort)21);
			m_comboIndex.SetIgnoreCombo1Index((ushort)50);
			m_comboIndex.SetCombo2Index((ushort)30, (ushort)1);
			m_comboIndex.SetCombo2Index((ushort)40, (ushort)1);

			// All child pages start hidden, and m_currentPage is null, so the first ChangePage has
			// no page to leave and only shows its target.
			m_valueWatchControl.Visible = false;
			m_valueChangedControl.Visible = false;
			m_fixedTimeControl.Visible = false;
			m_cycleTimerControl.Visible = false;
			m_unitStateMESControl.Visible = false;
			m_unitStateCPUControl.Visible = false;
			m_cycleClockControl.Visible = false;
			m_handshakeControl.Visible = false;
			m_currentPage = null;

			// Registers the OK and Cancel buttons with the base page.
			AcceptButton = m_okButton;
			CancelButton = m_cancelButton;

			// Pairs data column names with controls. CYCL_TYP_CD, APP_TYP_CD and UNT_STT_CD all
			// map to the same detail combo, and every child page is listed under the key PAGE.
			m_control = new List<PageControl.ControlField>()
							{
								new PageControl.ControlField("CND_TYP_CD", m_comboConditionType),
								new PageControl.ControlField("CYCL_TYP_CD", m_comboDetailType),
								new PageControl.ControlField("APP_TYP_CD", m_comboDetailType),
								new PageControl.ControlField("UNT_STT_CD", m_comboDetailType),
								new PageControl.ControlField("PAGE", m_unitStateMESControl),
								new PageControl.ControlField("PAGE", m_cycleTimerControl),
								new PageControl.ControlField("PAGE", m_fixedTimeControl),
								new PageControl.ControlField("PAGE", m_valueWatchControl),
								new PageControl.ControlField("PAGE", m_valueChangedControl),
                                new PageControl.ControlField("PAGE", m_handshakeControl),
								new PageControl.ControlField("PAGE", m_cycleClockControl),
								new PageControl.ControlField("PAGE", m_unitStateCPUControl)
							};
		}

		#endregion

		#region プロパティ

		/// <summary>
		/// 条件ID
		/// </summary>
		public ushort ConditionID
		{
			// 0 means a new condition. EnterPage replaces it with the CND_ID that
			// ConditionSetFormIF.Init created.
			set;
			get;
		}

		/// <summary>
		/// 表示順
		/// </summary>
		public ushort Order
		{
			// For a new condition this is passed to Init as oldConditionID. It also feeds
			// IsEventRow and BL2UIConditionType.
			set;
			get;
		}

		/// <summary>
		///  作業番号
		/// </summary>
		public ushort JobID
		{
			set;
			get;
		}

		/// <summary>
		/// トリガ条件組み合わせ
		/// </summary>
		public ushort CombinationType
		{
			// Decides which condition types the combo offers, through
			// SetComboTriggerConditionType, and how stored codes map to UI codes.
			set;
			get;
		}

		/// <summary>
		/// 設定管理
		/// </summary>
		public JobSettingState SettingState
		{
			// Only settable from outside. EnterPage calls MakeCheckPoint on it, and the leave
			// paths roll back to that checkpoint.
			private get;
			set;
		}

		#endregion

		#region メソッド

		/// <summary>
		/// 本画面の入力が可能になる際に実行されます。
		/// </summary>
		/// <param name="pageData">同じ踊り場下の画面同士で共有できるデータ</param>
		public override void EnterPage(PageData pageData)
		{
			// Stays 0 for an existing condition. For a new one it carries Order into Init.
			ushort oldConditionID = 0;
			if (this.ConditionID == 0)
			{ // 作業追加は現在の表示順を使う
				oldConditionID = this.Order;
			}

			DataSet dataSet;
			// 条件ID-1980 業務処理IF修正
			ConditionSetFormIF.Init(JobID, ConditionID, out dataSet, oldConditionID);

			// 条件ID-2271 MESトリガ条件設定不備
			if (this.ConditionID == 0)
			{
				using (DataTable dataTable = dataSet.Tables["TRG_CND"])
				{
					// After Init, a new condition's dataset should hold exactly one TRG_CND row,
					// whose CND_ID becomes ConditionID. With no table or any other row count,
					// ConditionID stays 0.
					if (dataTable != null && 1 == dataTable.Rows.Count)
					{
						DataRow dataRow = dataTable.Rows[0];
						this.ConditionID = (ushort)dataRow["CND_ID"];
					}
				}
			}

			// Every child page gets the IDs before DataToView runs, because ChangePage calls
			// EnterPage on the chosen page and that page needs its IDs already set.
			m_cycleTimerControl.ID = this.ConditionID;
			m_cycleTimerControl.JobID = JobID;

			m_cycleClockControl.ID = this.ConditionID;
			m_cycleClockControl.JobID = JobID;
			
			m_fixedTimeControl.ID = this.ConditionID;
			m_fixedTimeControl.JobID = JobID;

			m_unitStateMESControl.ID = this.ConditionID;
			m_unitStateMESControl.JobID = JobID;

			m_unitStateCPUControl.ID = this.ConditionID;
			m_unitStateCPUControl.JobID = JobID;

			m_valueWatchControl.ID = this.ConditionID;
			m_valueWatchControl.JobID = JobID;

			m_valueChangedControl.ID = this.ConditionID;
			m_valueChangedControl.JobID = JobID;

            m_handshakeControl.ID = this.ConditionID;
            m_handshakeControl.JobID = JobID;

			// The fixed-time page and the condition combo both get the same event-row flag,
			// computed from CombinationType and Order.
			bool isEventRow = JobCommon.IsEventRow(this.CombinationType, this.Order);
			m_fixedTimeControl.IsEventRow = isEventRow;

			// Refills the combo for this job's combination type, replacing the constructor's fill
			// made with 0 and true.
			JobCommon.SetComboTriggerConditionType(m_comboConditionType, this.CombinationType, isEventRow);

			// 再読み込み前のResourceManagerをパラメータとする
			ResourceManager resources = Properties.Resources.ResourceManager;
			ResourceHelper.LoadResource(resources, this, m_comboConditionType);

			// m_editing is cleared only after the load, so only changes the user makes afterwards
			// count as edits.
			this.DataToView();
			m_editing = false;

			// データの読み込みが完了したら、この時点の設定内容をチェックポイントとして覚えておく
			SettingState.MakeCheckPoint();
		}

		/// <summary>
		/// データから画面に値を配置する
		/// </summary>
		private void DataToView()
		{
			// Reloads m_dataSet. If TRG_CND lacks exactly one row, the condition code falls back
			// to 1; the detail code falls back to 1 the same way.
			ConditionSetFormIF.GetData(JobID, this.ConditionID, out m_dataSet);

			// 条件取得
			ushort conditionType = 1;
			DataTable dataTable = m_dataSet.Tables["TRG_CND"];
			DataRow dataRow;
			if (dataTable != null && 1 == dataTable.Rows.Count)
			{
				dataRow = dataTable.Rows[0];
				conditionType = (ushort)dataRow["CND_TYP_CD"];
			}

			ushort detailType = 1;
			// Only the stored codes 3 and 4 have a detail row: CYCL_TYP_CD in TRG_CYCL or
			// UNT_STT_CD in TRG_UNT. These are stored codes, checked before the BL2UIConditionType
			// conversion below.
			if (3 == conditionType)
			{ // サイクルトリガの場合
				dataTable = m_dataSet.Tables["TRG_CYCL"];
				if (dataTable != null && 1 == dataTable.Rows.Count)
				{
					DataRow drCycle = dataTable.Rows[0];
					detailType = (ushort)drCycle["CYCL_TYP_CD"];
				}
			}
			else if (4 == conditionType)
			{ // ユニットトリガの場合
				dataTable = m_dataSet.Tables["TRG_UNT"];
				if (dataTable != null && 1 == dataTable.Rows.Count)
				{
					DataRow drUnit = dataTable.Rows[0];
					detailType = (ushort)drUnit["UNT_STT_CD"];
				}
			}

			// The UI code also depends on CombinationType and Order, so the same stored code can
			// map to different combo entries.
			ushort uiConditionType = JobCommon.BL2UIConditionType(conditionType, this.CombinationType, this.Order);

			// SetConditionType switches the page using whatever detail value the combo currently
			// holds; SetDetailType then applies the stored detail. For example, a stored cycle
			// detail of 2 under UI condition 30 ends on m_cycleClockControl.
			this.SetConditionType(uiConditionType);
			this.SetDetailType(detailType);

			// UI表示結果のコンボインデックスを保存
			m_comboIndex.SaveCombo2Index();
		}

		/// <summary>
		/// 画面の値をデータに保存する
		/// </summary>
		private void ViewToData()
		{
			// Writes back only CND_TYP_CD. Child-page values are saved by their own FlushData.
			// SetData runs even when no single TRG_CND row was found.
			ConditionSetFormIF.GetData(JobID, this.ConditionID, out m_dataSet);
			DataTable dataTable = m_dataSet.Tables["TRG_CND"];
			ushort uiConditionType = (ushort)m_comboConditionType.SelectedValue;
			if (dataTable != null && 1 == dataTable.Rows.Count)
			{
				DataRow dataRow = dataTable.Rows[0];
				// 条件を作業に保存
				ushort blConditionType = JobCommon.UI2BLConditionType(uiConditionType);
				dataRow["CND_TYP_CD"] = blConditionType;
			}

			ConditionSetFormIF.SetData(JobID, this.ConditionID, m_dataSet);
		}

		/// <summary>
		/// 本画面から他の画面に移動する際に実行されます。
		/// </summary>
		/// <param name="pageData">画面遷移時に共有されるデータ</param>
		public override void LeavePage(PageData pageData)
		{
			// Publishes the button result as this page's PageResult.
			this.PageResult = m_workPageResult;
		}

		/// <summary>
		/// 本画面に移動できるか問い合わせる
		/// </summary>
		/// <param name="pageData">画面遷移時に共有されるデータ</param>
		/// <returns>true:通過可能、false:阻止</returns>
		public override bool CanLeavePage(PageData pageData)
		{
			bool result = true;
			if (m_currentPage != null)
			{
				// The child page receives the result first, so its own CanLeavePage in
				// CanLeavePageOK sees whether OK was pressed.
				m_currentPage.PageResult = m_workPageResult;
			}

			// The condition type is written back on both the OK and the cancel path.
			ViewToData();
			// Any result other than OK, including None, goes through the cancel path.
			if (PageResult.OK == m_workPageResult)
			{
				result = this.CanLeavePageOK();
			}
			else
			{
				result = this.CanLeavePageCancel();
			}

			if (false == result)
			{
				// Resets to None after a refused leave, so the next attempt needs another button
				// press.
				m_workPageResult = PageResult.None;
			}

			return result;
		}

		/// <summary>
		/// 現在表示中の画面からエラー（赤枠）をつける部分の情報を取り出す
		/// </summary>
		/// <returns>エラー箇所情報</returns>
		public override List<FormKeys> GetErrorFromData()
		{
			// Builds error keys as a hex kind, then IDs, joined by underscores. A kind of 26 with
			// JobID 3 and ConditionID 5 gives 1A_3_5; the second key leaves out the condition ID.
			return new List<FormKeys> { 
				new FormKeys(String.Format("{0,0:X}_{1}_{2}",	(int)JobCommon.VIEW_ERR_ATTR_KIND.TRIGGER,
																JobID,
																this.ConditionID)),
				new FormKeys(String.Format("{0,0:X}_{1}",	(int)JobCommon.VIEW_ERR_ATTR_KIND.TRIGGER_CONDITION_COMBINATION,
															this.JobID))
			};
		}

		/// <summary>
		/// 画面の値をDBにコミットする前に値を補正する
		/// </summary>
		public override void FlushData()
		{
			// Requires EnterPage to have run first. GetPageControl never returns null, so after
			// DataToView m_currentPage is always set.
			ViewToData();
			// 子画面の保存処理コール
			m_currentPage.FlushData();
		}

		/// <summary>
		/// 指定チェックポイントに戻す
		/// </summary>
		public override void LoadData()
		{
			// DataToView may switch pages, so the child that reloads is the page shown after that
			// switch.
			DataToView();
			// 子画面の呼び戻し処理コール
			m_currentPage.LoadData();
		}


		/// <summary>
		/// 画面を移動できる場合の処理
		/// </summary>
		/// <returns>true:移動処理成功、false:移動処理失敗</returns>
		private bool CanLeavePageOK()
		{
			// Each step runs only if the one before it passed: the child's check, then the
			// access-kind confirmation, then CheckData. Only then is the data re-read and
			// committed.
			bool result = m_currentPage.CanLeavePage(null);
			if (result)
			{
				result = this.ConfirmChangeAccessKind();
				if (result)
				{
					result = this.CheckData();
					if (result)
					{
						SettingState.NotifyJobSettingStateChange();
						ConditionSetFormIF.GetData(JobID, this.ConditionID, out m_dataSet);
						ConditionSetFormIF.Commit(JobID, this.ConditionID, m_dataSet);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// データアクセス種別変更確認
		/// </summary>
		/// <returns>ﾄﾘｶﾞ条件の判定方法の状態</returns>
		private bool ConfirmChangeAccessKind()
		{
			bool result = true;
			DataSet dataSetError;
			// Stage one: if the job's access type codes fail the check, the user must agree to
			// reset them.
			bool valid = ConditionSetFormIF.CheckTriggerAccessTypeCode(this.JobID, out dataSetError);
			if (!valid)
			{
				string warningMessage = Messages.JobConditionControl_ConfirmChange;
				// Button2, Cancel, is the default choice. Choosing OK resets the codes and marks
				// the ReadOut page unsettled.
				DialogResult dr = MessageHelper.ShowConfirm(this, warningMessage, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
				if (DialogResult.OK == dr)
				{
					ConditionSetFormIF.InitializeAccessTypeCode(this.JobID);
					JobPageState jobPageState = SettingState.GetPageState(JobCommon.JobPage.ReadOut);
					jobPageState.Settled = false;
					SettingState.NotifyJobSettingStateChange();
				}
				else
				{
					result = false;
				}
			}

			if (result)
			{
				// Stage two sets the ReadOut page state. A valid code makes the page possible; an
				// invalid one makes it unsettled and not possible, after a confirmation when the
				// trigger judgement is not the default.
				JobPageState jobPageState = SettingState.GetPageState(JobCommon.JobPage.ReadOut);
				if (!ConditionSetFormIF.IsValidAccessTypeCode(this.JobID))
				{
					bool isDefaultControl = ConditionSetFormIF.IsTriggerJudgementDefault(this.JobID);
					if (!isDefaultControl)
					{
						string warningMessage = Messages.JobConditionControl_ConfirmChange_Default;
						DialogResult dr = MessageHelper.ShowConfirm(this, warningMessage, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
						if (DialogResult.OK == dr)
						{
							ConditionSetFormIF.InitializeAccessTypeCode(this.JobID);
							jobPageState.Settled = false;
							jobPageState.Possible = false;
							SettingState.NotifyJobSettingStateChange();
						}
						else
						{
							result = false;
						}
					}

					if (result)
					{
						jobPageState.Settled = false;
						jobPageState.Possible = false;
					}
				}
				else
				{
					jobPageState.Possible = true;
				}
			}

			return result;
		}

		/// <summary>
		/// 画面を移動できない場合の処理
		/// </summary>
		/// <returns>true:移動処理成功、false:移動処理失敗</returns>
		private bool CanLeavePageCancel()
		{
			bool result = true;

			// The confirmation appears only when this page, any child page, or the transaction
			// reports edits.
			bool isEditing = this.IsEditing();
			if (isEditing)
			{
				// 一つでも編集中の内容があれば「変更を取り消していいか」を確認する
				string confirmMessage = Messages.JobConditionControl_ConfirmCancel;
				DialogResult dr = MessageHelper.ShowConfirm(this, confirmMessage, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
				if (DialogResult.OK != dr)
				{
					result = false;
				}
			}

			if (result)
			{
				// Cancels the transaction, then restores the checkpoint made in EnterPage, and
				// then notifies listeners of the restored state.
				ConditionSetFormIF.Cancel();

				// 編集をキャンセルしたらチェックポイントの時点までロールバック
				SettingState.RollbackCheckPoint();
				SettingState.NotifyJobSettingStateChange();
			}

			return result;
		}

		/// <summary>
		/// リソースを読み込む
		/// </summary>
		public override void LoadResource()
		{
			ResourceManager resources = Properties.Resources.ResourceManager;
			ResourceHelper.LoadResource(resources, this);

			// Sets the value-watch text, the same text SetNote uses for its fallback branch.
			m_conditionKindExplanation.Text = Properties.Resources.JobConditionControl_m_conditionKindExplanationValueWatch_Text;
		}

		/// <summary>
		/// データ整合性チェック
		/// </summary>
		/// <returns>true:エラー無 false:エラーあり</returns>
		private bool CheckData()
		{
			bool result = true;
			DataSet dataSetError;
			// The checks run in a fixed order and stop at the first failure, so only one error is
			// shown. The combination, buffering, access-type and data-access checks cover the
			// whole job rather than this condition.
			if (!ConditionSetFormIF.CheckTriggerMonitoring(JobID, this.ConditionID, out dataSetError))
			{
				MessageHelper.ShowError(this, dataSetError, Messages.DefaultToolErrorMsg_0067);
				result = false;
			}
			else if (!ConditionSetFormIF.CheckTriggerValueChange(JobID, this.ConditionID, out dataSetError))
			{
				MessageHelper.ShowError(this, dataSetError, string.Empty);
				result = false;
			}
			else if (!ConditionSetFormIF.CheckTriggerHandShake(JobID, this.ConditionID, out dataSetError))
			{
				MessageHelper.ShowError(this, dataSetError, Messages.DefaultToolErrorMsg_0044);
				result = false;
			}
			else if (!ConditionSetFormIF.CheckTriggerCombination(JobID, out dataSetError))
			{
				MessageHelper.ShowError(this, dataSetError, Messages.DefaultToolErrorMsg_0020);
				result = false;
			}
			else if (!ConditionSetFormIF.CheckValidTriggerBuffering(JobID, out dataSetError))
			{
				MessageHelper.ShowError(this, dataSetError, Messages.DefaultToolErrorMsg_0040);
				result = false;
			}
			else if (!ConditionSetFormIF.CheckTriggerAccessTypeCode(JobID, out dataSetError))
			{
				MessageHelper.ShowError(this, dataSetError, 0, Messages.DefaultToolErrorMsg_0077);
				result = false;
			}
			else if (!ConditionSetFormIF.CheckConditionTypeDataAccess(JobID, out dataSetError))
			{
				MessageHelper.ShowError(this, dataSetError, string.Empty);
				result = false;
			}

			if (!result)
			{
				// Passes the failing check's error dataset to SetFocus.
				SetFocus(dataSetError);
			}

			return result;
		}

		/// <summary>
		/// OKボタンイベント
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">イベント引数</param>
		private void ClickOKButton(object sender, EventArgs e)
		{
			// Validation and commit happen later, in CanLeavePage, which reads this value.
			m_workPageResult = PageResult.OK;
			this.OnPageClosed(EventArgs.Empty);
		}

		/// <summary>
		/// キャンセルボタンイベント
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">イベント引数</param>
		private void ClickCancelButton(object sender, EventArgs e)
		{
			m_workPageResult = PageResult.Cancel;
			this.OnPageClosed(EventArgs.Empty);
		}

		/// <summary>
		/// 条件、条件詳細に応じて表示する画面を変更する
		/// </summary>
		/// <param name="conditionType">条件</param>
		/// <param name="detailType">条件詳細</param>
		private void ChangePage(ushort conditionType, ushort detailType)
		{
			// Does nothing when the requested page is already shown.
			PageControl nextPage = GetPageControl(conditionType, detailType);
			// 画面変更有りの場合
			if (nextPage != m_currentPage)
			{
				// 現在表示ページを非表示
				if (m_currentPage != null)
				{
					m_currentPage.PageResult = m_workPageResult;
					// The old page's CanLeavePage result is not used; the switch happens
					// regardless.
					m_currentPage.CanLeavePage(null);
					m_currentPage.LeavePage(null);
					m_currentPage.Visible = false;
				}
				m_currentPage = nextPage;
				// 表示対象ページをを表示
				if (m_currentPage != null)
				{
					m_currentPage.EnterPage(null);
					m_currentPage.Visible = true;
				}

				// サイクルトリガ・ユニットトリガの場合
				if (30 == conditionType || 40 == conditionType)
				{
					// The detail list is rebuilt for the new condition before the detail value is
					// reselected.
					JobCommon.SetComboTriggerDetailType(m_comboDetailType, conditionType);
					ResourceHelper.LoadResource(Properties.Resources.ResourceManager, this, m_comboDetailType);
					m_comboDetailType.SelectedValue = detailType;
					m_comboDetailType.Enabled = true;
					m_detailKind.Enabled = true;
				}
				else
				{
					m_comboDetailType.Enabled = false;
					m_detailKind.Enabled = false;
				}

				SetNote(conditionType, detailType);
			}
		}

		/// <summary>
		/// コントロールの取得
		/// </summary>
		/// <param name="conditionType">条件</param>
		/// <param name="detailType">条件詳細</param>
		/// <returns>コントロール</returns>
		private PageControl GetPageControl(ushort conditionType, ushort detailType)
		{
			PageControl pageControl = null;
			// Conditions 20 and 21 share the fixed-time page. Detail 2 picks the clock page under
			// 30 and the CPU page under 40. Any code not listed falls to the value-watch page, so
			// the result is never null; for example, (40, 2) gives m_unitStateCPUControl.
			if (20 == conditionType || 21 == conditionType)
			{
				pageControl = m_fixedTimeControl;
			}
			else if (30 == conditionType)
			{
				if (2 == detailType)
				{
					pageControl = m_cycleClockControl;
				}
				else
				{
					pageControl = m_cycleTimerControl;
				}
			}
			else if (40 == conditionType)
			{
				if (2 == detailType)
				{ // CPU起動
					pageControl = m_unitStateCPUControl;
				}
				else
				{
					pageControl = m_unitStateMESControl;
				}
			}
			else if (50 == conditionType)
			{
				pageControl = m_handshakeControl;
			}
			else if (60 == conditionType)
			{
				pageControl = m_valueChangedControl;
			}
			else
			{
				pageControl = m_valueWatchControl;
			}

			return pageControl;
		}

		/// <summary>
		/// 設定値の説明文を設定する
		/// </summary>
		/// <param name="conditionType">条件</param>
		/// <param name="detailType">条件詳細</param>
		private void SetNote(ushort conditionType, ushort detailType)
		{
			// Follows GetPageControl's branches, except that 20 and 21 get separate texts.
			string note = string.Empty;
			if (20 == conditionType)
			{
				note = Properties.Resources.JobConditionControl_m_conditionKindExplanationFixedTimeEvent_Text;
			}
			else if (21 == conditionType)
			{
				note = Properties.Resources.JobConditionControl_m_conditionKindExplanationFixedTime_Text;
			}
			else if (30 == conditionType)
			{
				if (2 == detailType)
				{
					note = Properties.Resources.JobConditionControl_m_conditionKindExplanationCycleBase_Text;
				}
				else
				{
					note = Properties.Resources.JobConditionControl_m_conditionKindExplanationCycle_Text;
				}
			}
			else if (40 == conditionType)
			{
				if (2 == detailType)
				{ // CPU起動
					note = Properties.Resources.JobConditionControl_m_conditionKindExplanationCPUUnitState_Text;
				}
				else
				{
					note = Properties.Resources.JobConditionControl_m_conditionKindExplanationUnitState_Text;
				}
			}
			else if (50 == conditionType)
			{
				note = Properties.Resources.JobConditionControl_m_conditionKindExplanationHand_Text;
			}
			else if (60 == conditionType)
			{
				note = Properties.Resources.JobConditionControl_m_conditionKindExplanationValueChanged_Text;
			}
			else
			{
				note = Properties.Resources.JobConditionControl_m_conditionKindExplanationValueWatch_Text;
			}

			m_conditionKindExplanation.Text = note;
		}

		/// <summary>
		/// 条件変更時の処理
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">値を変更しているコンボのイベント付き引数</param>
		private void SelectionChangingComboConditionType(object sender, CustomComboBoxSelectionChangingEventArgs e)
		{
			// Runs before the condition combo changes. A refused change restores the detail value
			// and cancels the selection, and m_editing is set true either way.
			if (!m_ignoreChangedConditionType)
			{
				// 変更前の状態を確定しておく
				m_dataSet.AcceptChanges();

				// 入力値
				ushort uiConditionType = (ushort)e.NextSelectedValue;
				ushort uiDetailType = (ushort)m_comboDetailType.SelectedValue;

				// 条件特定のデフォルトに変更する
				this.ResetDetailType(uiConditionType);

				// 条件が変わるので、そのデフォルトインデックスを取得する
				m_comboIndex.LoadCombo2Index();
				// The reset detail and the restored remembered index are both in place before the
				// data is written and the combination is checked.
				this.ViewToData();

				// 変更が可能なケース
				if (CanChangedConditionType())
				{
					// 変更内容を本格的に反映
					this.SetConditionType(uiConditionType);
				}
				else
				{
					m_dataSet.RejectChanges();

					// 現在値の条件詳細に戻してキャンセル
					m_comboDetailType.SelectedValue = uiDetailType;
					e.Cancel = true;
				}

				// いずれにしても操作有りとする
				m_editing = true;
			}
		}

		/// <summary>
		/// 条件詳細をリセットする
		/// </summary>
		/// <param name="nextConditionType">変更後の条件</param>
		private void ResetDetailType(ushort nextConditionType)
		{
			// Both branches reset the detail to 1. Other conditions leave the detail combo
			// unchanged.
			if (30 == nextConditionType)
			{
				m_comboDetailType.SelectedValue = (ushort)1;
			}
			else if (40 == nextConditionType)
			{
				m_comboDetailType.SelectedValue = (ushort)1;
			}
		}

		/// <summary>
		/// トリガ条件変更有無確認
		/// </summary>
		/// <returns>true:変更可能,false:変更不可能</returns>
		private bool CanChangedConditionType()
		{
			bool result = true;

			DataSet dataSet;
			ConditionSetFormIF.GetData(this.JobID, this.ConditionID, out dataSet);

			DataSet dataSetError;
			// Only the job's trigger combination is checked here. The error is shown without an
			// extra message.
			if (!ConditionSetFormIF.CheckTriggerCombination(JobID, out dataSetError))
			{
				MessageHelper.ShowError(this, dataSetError, string.Empty);
				result = false;
			}

			return result;
		}

		/// <summary>
		/// 条件詳細変更時の処理
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">値を変更しているコンボのイベント付き引数</param>
		private void SelectionChangingComboDetailType(object sender, CustomComboBoxSelectionChangingEventArgs e)
		{
			if (!m_ignoreChangedDetailType)
			{
				// There is no refusal path here. The page switches, and the new detail index is
				// remembered for later condition switches.
				ushort nextDetailType = (ushort)e.NextSelectedValue;
				// 入力されている
				this.SetDetailType(nextDetailType);

				m_comboIndex.SaveCombo2Index();

				// いずれにしても操作有りとする
				m_editing = true;
			}
		}

		/// <summary>
		/// 条件を設定し、画面変更を行う
		/// </summary>
		/// <param name="conditionType">条件</param>
		private void SetConditionType(ushort conditionType)
		{
			// ページ変更時の変更通知を停止
			m_ignoreChangedConditionType = true;

			// The condition flag stays true while the combo is set and the page switches, so
			// SelectionChangingComboConditionType skips this programmatic change.
			m_comboConditionType.SelectedValue = conditionType;
			ushort detailType = (ushort)m_comboDetailType.SelectedValue;
			this.ChangePage(conditionType, detailType);

			// ページ変更時の変更通知を復活
			m_ignoreChangedConditionType = false;
		}

		/// <summary>
		/// 条件詳細を設定し、画面変更を行う
		/// </summary>
		/// <param name="detailType">条件詳細</param>
		private void SetDetailType(ushort detailType)
		{
			// ページ変更時の変更通知を停止
			m_ignoreChangedDetailType = true;

			// The detail flag stays true while the combo is set and the page switches, so
			// SelectionChangingComboDetailType skips this programmatic change.
			m_comboDetailType.SelectedValue = detailType;
			ushort conditionType = (ushort)m_comboConditionType.SelectedValue;
			this.ChangePage(conditionType, detailType);

			// ページ変更時の変更通知を復活
			m_ignoreChangedDetailType = false;
		}

		/// <summary>
		/// 本画面内での編集中かどうかを調べる
		/// </summary>
		/// <returns>true:1つでも編集有, false:編集無し</returns>
		public override bool IsEditing()
		{
			// The non-short-circuit | calls IsEditing on all eight child pages, not just the
			// visible one, and also on the transaction.
			bool isEditing = m_editing
				| m_cycleTimerControl.IsEditing()
				| m_cycleClockControl.IsEditing()
				| m_fixedTimeControl.IsEditing()
				| m_unitStateMESControl.IsEditing()
				| m_unitStateCPUControl.IsEditing()
				| m_valueWatchControl.IsEditing()
				| m_valueChangedControl.IsEditing()
                | m_handshakeControl.IsEditing()
				| ConditionSetFormIF.IsUpdatedTransactionData();
			return isEditing;
		}

		#endregion

		#region IDisposable Support

		/// <summary>
		/// Dispose
		/// </summary>
		/// <param name="disposing">マネージドオブジェクト破棄の必要有無</param>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container only when disposing and when it is non-null, then
			// lets the base class dispose.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.m_conditionOutline = new System.Windows.Forms.Label();
            this.m_conditionKind = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_okButton = new System.Windows.Forms.Button();
            this.m_cancelButton = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_valueChangedControl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job.JobTriggerValueChangedControl();
            this.m_valueWatchControl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job.JobTriggerValueWatchControl();
            this.m_fixedTimeControl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job.JobTriggerFixedTimeControl();
            this.m_cycleTimerControl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job.JobTriggerCycleControl();
            this.m_cycleClockControl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job.JobTriggerCycleBaseTimeControl();
            this.m_unitStateMESControl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job.JobTriggerUnitStateTriggerControl();
            this.m_unitStateCPUControl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job.JobTriggerControlCPUControl();
            this.m_handshakeControl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job.JobTriggerHandShakeControl();
            this.m_conditionKindExplanation = new System.Windows.Forms.Label();
            this.m_comboConditionType = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox();
            this.m_conditionTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_detailKind = new System.Windows.Forms.Label();
            this.m_comboDetailType = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_conditionOutline
            // 
            this.m_conditionOutline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_conditionOutline.Location = new System.Drawing.Point(10, 40);
            this.m_conditionOutline.Name = "m_conditionOutline";
            this.m_conditionOutline.Size = new System.Drawing.Size(730, 20);
            this.m_conditionOutline.TabIndex = 0;
            this.m_conditionOutline.Text = "ConditionOutline";
            // 
            // m_conditionKind
            // 
            this.m_conditionKind.Location = new System.Drawing.Point(25, 70);
            this.m_conditionKind.Name = "m_conditionKind";
            this.m_conditionKind.Size = new System.Drawing.Size(129, 20);
            this.m_conditionKind.TabIndex = 0;
            this.m_conditionKind.Text = "ConditionKind";
            this.m_conditionKind.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(10, 440);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(730, 1);
            this.panel1.TabIndex = 0;
            // 
            // m_okButton
            // 
            this.m_okButton.Location = new System.Drawing.Point(530, 450);
            this.m_okButton.Name = "m_okButton";
            this.m_okButton.Size = new System.Drawing.Size(100, 40);
            this.m_okButton.TabIndex = 1001;
            this.m_okButton.Text = "OK";
            this.m_okButton.UseVisualStyleBackColor = true;
            this.m_okButton.Click += new System.EventHandler(this.ClickOKButton);
            // 
            // m_cancelButton
            // 
            this.m_cancelButton.Location = new System.Drawing.Point(640, 450);
            this.m_cancelButton.Name = "m_cancelButton";
            this.m_cancelButton.Size = new System.Drawing.Size(100, 40);
            this.m_cancelButton.TabIndex = 1002;
            this.m_cancelButton.Text = "Cancel";
            this.m_cancelButton.UseVisualStyleBackColor = true;
            this.m_cancelButton.Click += new System.EventHandler(this.ClickCancelButton);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.m_valueChangedControl);
            this.panel2.Controls.Add(this.m_valueWatchControl);
            this.panel2.Controls.Add(this.m_fixedTimeControl);
            this.panel2.Controls.Add(this.m_cycleTimerControl);
            this.panel2.Controls.Add(this.m_cycleClockControl);
            this.panel2.Controls.Add(this.m_unitStateMESControl);
            this.panel2.Controls.Add(this.m_unitStateCPUControl);
            this.panel2.Controls.Add(this.m_handshakeControl);
            this.panel2.Location = new System.Drawing.Point(10, 140);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(730, 290);
            this.panel2.TabIndex = 13;
            // 
            // m_valueChangedControl
            // 
            this.m_valueChangedControl.ID = ((ushort)(0));
            this.m_valueChangedControl.JobID = ((ushort)(0));
            this.m_valueChangedControl.Location = new System.Drawing.Point(0, 0);
            this.m_valueChangedControl.Name = "m_valueChangedControl";
            this.m_valueChangedControl.Size = new System.Drawing.Size(730, 290);
            this.m_valueChangedControl.TabIndex = 0;
            // 
            // m_valueWatchControl
            // 
            this.m_valueWatchControl.ID = ((ushort)(0));
            this.m_valueWatchControl.JobID = ((ushort)(0));
            this.m_valueWatchControl.Location = new System.Drawing.Point(0, 0);
            this.m_valueWatchControl.Name = "m_valueWatchControl";
            this.m_valueWatchControl.Size = new System.Drawing.Size(730, 290);
            this.m_valueWatchControl.TabIndex = 0;
            // 
            // m_fixedTimeControl
            // 
            this.m_fixedTimeControl.ID = ((ushort)(0));
            this.m_fixedTimeControl.IsEventRow = false;
            this.m_fixedTimeControl.JobID = ((ushort)(0));
            this.m_fixedTimeControl.Location = new System.Drawing.Point(0, 0);
            this.m_fixedTimeControl.Name = "m_fixedTimeControl";
            this.m_fixedTimeControl.Size = new System.Drawing.Size(730, 290);
            this.m_fixedTimeControl.TabIndex = 2;
            // 
            // m_cycleTimerControl
            // 
            this.m_cycleTimerControl.ID = ((ushort)(0));
            this.m_cycleTimerControl.JobID = ((ushort)(0));
            this.m_cycleTimerControl.Location = new System.Drawing.Point(0, 0);
            this.m_cycleTimerControl.Name = "m_cycleTimerControl";
            this.m_cycleTimerControl.Size = new System.Drawing.Size(730, 290);
            this.m_cycleTimerControl.TabIndex = 3;
            // 
            // m_cycleClockControl
            // 
            this.m_cycleClockControl.ID = ((ushort)(0));
            this.m_cycleClockControl.JobID = ((ushort)(0));
            this.m_cycleClockControl.Location = new System.Drawing.Point(0, 0);
            this.m_cycleClockControl.Name = "m_cycleClockControl";
            this.m_cycleClockControl.Size = new System.Drawing.Size(730, 290);
            this.m_cycleClockControl.TabIndex = 4;
            this.m_cycleClockControl.Visible = false;
            // 
            // m_unitStateMESControl
            // 
            this.m_unitStateMESControl.ID = ((ushort)(0));
            this.m_unitStateMESControl.JobID = ((ushort)(0));
            this.m_unitStateMESControl.Location = new System.Drawing.Point(0, 0);
            this.m_unitStateMESControl.Name = "m_unitStateMESControl";
            this.m_unitStateMESControl.Size = new System.Drawing.Size(730, 290);
            this.m_unitStateMESControl.TabIndex = 0;
            // 
            // m_unitStateCPUControl
            // 
            this.m_unitStateCPUControl.ID = ((ushort)(0));
            this.m_unitStateCPUControl.JobID = ((ushort)(0));
            this.m_unitStateCPUControl.Location = new System.Drawing.Point(0, 0);
            this.m_unitStateCPUControl.Name = "m_unitStateCPUControl";
            this.m_unitStateCPUControl.Size = new System.Drawing.Size(730, 290);
            this.m_unitStateCPUControl.TabIndex = 6;
            this.m_unitStateCPUControl.Visible = false;
            // 
            // m_handshakeControl
            // 
            this.m_handshakeControl.ID = ((ushort)(0));
            this.m_handshakeControl.JobID = ((ushort)(0));
            this.m_handshakeControl.Location = new System.Drawing.Point(0, 0);
            this.m_handshakeControl.Name = "m_handshakeControl";
            this.m_handshakeControl.Size = new System.Drawing.Size(730, 290);
            this.m_handshakeControl.TabIndex = 5;
            this.m_handshakeControl.Visible = false;
            // 
            // m_conditionKindExplanation
            // 
            this.m_conditionKindExplanation.BackColor = System.Drawing.Color.White;
            this.m_conditionKindExplanation.ForeColor = System.Drawing.Color.RoyalBlue;
            this.m_conditionKindExplanation.Location = new System.Drawing.Point(410, 63);
            this.m_conditionKindExplanation.Name = "m_conditionKindExplanation";
            this.m_conditionKindExplanation.Padding = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.m_conditionKindExplanation.Size = new System.Drawing.Size(320, 65);
            this.m_conditionKindExplanation.TabIndex = 0;
            this.m_conditionKindExplanation.Text = "ConditionKindExplanation";
            // 
            // m_comboConditionType
            // 
            this.m_comboConditionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboConditionType.FormattingEnabled = true;
            this.m_comboConditionType.Location = new System.Drawing.Point(160, 70);
            this.m_comboConditionType.Name = "m_comboConditionType";
            this.m_comboConditionType.Size = new System.Drawing.Size(230, 20);
            this.m_comboConditionType.TabIndex = 1;
            this.m_comboConditionType.SelectionChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox.SelectionChangingEventHandler(this.SelectionChangingComboConditionType);
            // 
            // m_conditionTitle
            // 
            this.m_conditionTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_conditionTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_conditionTitle.Location = new System.Drawing.Point(10, 10);
            this.m_conditionTitle.Name = "m_conditionTitle";
            this.m_conditionTitle.Size = new System.Drawing.Size(730, 20);
            this.m_conditionTitle.TabIndex = 0;
            this.m_conditionTitle.Text = "Condition";
            this.m_conditionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_detailKind
            // 
            this.m_detailKind.Location = new System.Drawing.Point(25, 100);
            this.m_detailKind.Name = "m_detailKind";
            this.m_detailKind.Size = new System.Drawing.Size(129, 20);
            this.m_detailKind.TabIndex = 0;
            this.m_detailKind.Text = "DetailKind";
            this.m_detailKind.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_comboDetailType
            // 
            this.m_comboDetailType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboDetailType.Enabled = false;
            this.m_comboDetailType.FormattingEnabled = true;
            this.m_comboDetailType.Location = new System.Drawing.Point(160, 100);
            this.m_comboDetailType.Name = "m_comboDetailType";
            this.m_comboDetailType.Size = new System.Drawing.Size(230, 20);
            this.m_comboDetailType.TabIndex = 2;
            this.m_comboDetailType.SelectionChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox.SelectionChangingEventHandler(this.SelectionChangingComboDetailType);
            // 
            // JobConditionControl
            // 
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.m_okButton);
            this.Controls.Add(this.m_cancelButton);
            this.Controls.Add(this.m_conditionTitle);
            this.Controls.Add(this.m_conditionOutline);
            this.Controls.Add(this.m_conditionKind);
            this.Controls.Add(this.m_comboConditionType);
            this.Controls.Add(this.m_detailKind);
            this.Controls.Add(this.m_comboDetailType);
            this.Controls.Add(this.m_conditionKindExplanation);
            this.Controls.Add(this.panel2);
            this.Name = "JobConditionControl";
            this.Size = new System.Drawing.Size(750, 500);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

		#endregion
	}
}
