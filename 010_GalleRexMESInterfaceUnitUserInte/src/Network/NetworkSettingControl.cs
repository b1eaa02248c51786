/*
 * Edits the settings for two network channels and the host name. Each channel has a use flag, an
 * IP address, a subnet mask and hidden default and secondary gateway fields. The values live in a
 * DataSet that is fetched from and written back through BLInterface.NetworkFormIF. EnterPage loads
 * the data and DataToView fills the controls. CanLeavePage copies the controls back with
 * ViewToData, then either validates and commits (OK) or confirms and rolls back (Cancel, ESC,
 * other navigation). One visible gateway field plus a channel combo stands in for the two
 * per-channel gateway fields, which are kept in step so only the chosen channel carries an
 * address.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer;
using BLInterface = GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Network
{
	/// <summary>
	/// ネットワーク設定フォーム
	/// </summary>
	public partial class NetworkSettingControl : PageControl
	{
		/// <summary>IPアドレス空文字</summary>
		public const string m_ipAddressEmpty = "...";

		#region フィールド
		/// <summary>ページ遷移先</summary>
		private PageResult m_workPageResult = PageResult.None;

		/// <summary>ネットワーク情報データセット</summary>
		private DataSet m_dataSet = null;

		/// <summary>チャンネル１使用:チェックボックス変更抑止</summary>
		private bool m_ignoreChangedUseCH1;

		/// <summary>チャンネル２使用:チェックボックス変更抑止</summary>
		private bool m_ignoreChangedUseCH2;

		/// <summary>編集中かどうか</summary>
		private bool m_editing = false;

		/// <summary>コントロール リスト 0:ch1 1:ch2</summary>
		private List<ControlField>[] m_ControlCh = new List<ControlField>[2];
		#endregion フィールド

		#region 初期化
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public NetworkSettingControl()
		{
			// InitializeComponent must run first. Initialize puts the designer-created controls
			// into the focus lists, and before this call those fields are still null.
			InitializeComponent();
			Initialize();
		}

		/// <summary>
		/// 初期化
		/// </summary>
		private void Initialize()
		{
			// Both suppression flags start cleared so the first user click on a channel check box
			// is handled. SetUseCH1 and SetUseCH2 raise them only while they set Checked
			// themselves.
			m_ignoreChangedUseCH1 = false;
			m_ignoreChangedUseCH2 = false;

			// Fills the gateway combo. The rest of this class casts its SelectedValue to ushort
			// and treats 0 as none, 1 as channel 1 and 2 as channel 2, so the items must carry
			// ushort values.
			NetworkCommon.SetComboDefaultGateway(m_comboDefaultGateway);

			// 各コンボボックスの項目最大桁数設定
			m_textHostName.MaxLength = ItemHelper.GetMaxLength("HST_NM");

			// カーソル位置設定:アイコン、タイトル、画面固有説明以外
			m_control =
				new List<ControlField>
				{
					new ControlField("CH_FG",m_checkUseCH1),
					new ControlField("IP_ADDR",m_ipAddress1),
					new ControlField("SBNT_MSK",m_subnetMask1),
					new ControlField("SCNDRY_GTWY",m_secondaryGateway1),
					new ControlField("DFLT_GTWY",m_defaultGateway),
				};

			//コントロール設定
			// ch1
			m_ControlCh[0] =
				new List<ControlField>
				{
					new ControlField("CH_FG",m_checkUseCH1),
					new ControlField("IP_ADDR",m_ipAddress1),
					new ControlField("SBNT_MSK",m_subnetMask1),
					new ControlField("SCNDRY_GTWY",m_secondaryGateway1),
					new ControlField("DFLT_GTWY",m_defaultGateway),
				};

			//ch2
			m_ControlCh[1] =
				new List<ControlField>
				{
					new ControlField("CH_FG",m_checkUseCH2),
					new ControlField("IP_ADDR",m_ipAddress2),
					new ControlField("SBNT_MSK",m_subnetMask2),
					new ControlField("SCNDRY_GTWY",m_secondaryGateway2),
					new ControlField("DFLT_GTWY",m_defaultGateway),
				};
		}

		/// <summary>
		/// 資源ロード
		/// </summary>
		public override void LoadResource()
		{
			// リソース設定
			System.Resources.ResourceManager rc = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ResourceManager;
			ResourceHelper.LoadResource(rc, this);
		}

		#endregion 初期化

		#region ページ遷移処理
		/// <summary>
		/// 画面初期化。ネットワーク情報を取得
		/// </summary>
		/// <param name="pageData">ページデータ</param>
		public override void EnterPage(PageData pageData)
		{
			// 使用するデータをBusinessLogicから取得する
			DataSet es;
			// Init prepares the business-layer copy of the settings, and DataToView then reads
			// that copy with GetData, so Init must come first.
			BLInterface.NetworkFormIF.Init(out es);

			//取得したデータを画面へセット
			DataToView();

			// 編集状態解除
			m_editing = false;
		}

		/// <summary>
		/// 画面表示できることを確認する
		/// </summary>
		/// <param name="pageData">ページデータ</param>
		public override void ReEnterPage(PageData pageData)
		{
			// Re-entering repeats the full load. Any control values not yet pushed through
			// ViewToData are overwritten by the business-layer data, and m_editing is cleared.
			this.EnterPage(pageData);
		}

		/// <summary>
		/// キャンセル処理
		/// </summary>
		public override void CancelPage()
		{
			// ロールバック処理の呼び出し
			BLInterface.NetworkFormIF.Cancel();
		}

		//派生画面から移動してきた際の処理(カーソルの移動)
		/// <summary>
		/// カーソル移動
		/// </summary>
		/// <param name="es">エラーセット</param>
		public override void SetFocus(DataSet es = null)
		{
			//エラー項目を特定し、対象項目へカーソルを移動
			decimal chID; string itemName;
			bool couldSet = false;

			// GetFocusItem turns the error set into a channel number and a field name. When it
			// finds nothing usable, the method returns without touching focus.
			if (!this.GetFocusItem(es, out chID, out itemName))
			{ return; }

			// ch設定
			m_control = m_ControlCh[(int)chID - 1];

			// m_control has just been switched to m_ControlCh[chID - 1], so chID must be 1 or 2.
			// For example chID 2 with itemName "SBNT_MSK" focuses m_subnetMask2. Both channel
			// lists map "DFLT_GTWY" to the single shared m_defaultGateway, because the per-channel
			// gateway fields are hidden. m_control stays on this channel's list afterwards.
			foreach (ControlField cf in m_control)
			{
				if (cf.FieldName.Equals(itemName))
				{
					cf.Control.Focus();
					m_controlForcus = cf.Control; // Previewモード解除時にカーソル位置復活させるため保持
					couldSet = true;
				}
				// The first matching field wins, and the flag then ends the loop.
				if (couldSet == true)
				{ break; }
			}
			// Reached when no field in the channel's list matches itemName.
			if (!couldSet)
			{ base.SetFocus(es); }  // フォーカスをセットできなかったらアイコンかタイトル
		}

		/// <summary>
		/// データをコントロール領域へセットする。
		/// </summary>
		private void DataToView()
		{
			// 取得したデータセットをdataSetへセットする
			BLInterface.NetworkFormIF.GetData(out m_dataSet);

			//ネットワークCH情報テーブルを取得
			DataTable netChInfo = m_dataSet.Tables["NET_CH"];

			//ネットワークCH情報テーブルをチャンネルＩＤでSelect
			DataRow[] dataRow = netChInfo.Select(string.Format("{0}='{1}'", "CH_ID", 1));
			//チェックボックスの使用状況変更
			foreach (DataRow s in dataRow)
			{
				// The filter string becomes "CH_ID='1'". With one row per channel the loop runs
				// once; with no row the channel 1 controls keep their previous values. The
				// unboxing casts require CH_FG to be stored as ushort and the address columns as
				// string. Any other type, including DBNull, throws InvalidCastException. SetUseCH1
				// also sets the check box, the group's enabled state and the port picture.
				SetUseCH1((ushort)s["CH_FG"]);
				m_ipAddress1.IPText = (string)s["IP_ADDR"];
				m_subnetMask1.IPText = (string)s["SBNT_MSK"];
				m_defaultGateway1.IPText = (string)s["DFLT_GTWY"];
				m_secondaryGateway1.IPText = (string)s["SCNDRY_GTWY"];
			}
			//ネットワークCH情報テーブルをチャンネルＩＤでSelect
			dataRow = netChInfo.Select(string.Format("{0}='{1}'", "CH_ID", 2));
			//チェックボックスの使用状況変更
			foreach (DataRow s in dataRow)
			{
				// Same mapping for the "CH_ID='2'" row into the channel 2 controls.
				SetUseCH2((ushort)s["CH_FG"]);
				m_ipAddress2.IPText = (string)s["IP_ADDR"];
				m_subnetMask2.IPText = (string)s["SBNT_MSK"];
				m_defaultGateway2.IPText = (string)s["DFLT_GTWY"];
				m_secondaryGateway2.IPText = (string)s["SCNDRY_GTWY"];
			}

			//ネットワーク情報テーブルを取得
			DataTable net = m_dataSet.Tables["NET"];
			foreach (DataRow s in net.Rows)
			{
				// If NET holds several rows, the last row's host name is the one shown.
				m_textHostName.Text = (string)s["HST_NM"];
			}

			//デフォルトゲートウェイ設定
			// １，２ またはＮＯＮＥ
			if (NetworkSettingControl.m_ipAddressEmpty != m_defaultGateway1.IPText)
			{
				m_comboDefaultGateway.SelectedValue = (ushort)1;
				// ゲートウェイ１のアドレスをセット
				m_defaultGateway.IPText = m_defaultGateway1.IPText;
			}
			else if (NetworkSettingControl.m_ipAddressEmpty != m_defaultGateway2.IPText)
			{
				m_comboDefaultGateway.SelectedValue = (ushort)2;
				// ゲートウェイ２のアドレスをセット
				m_defaultGateway.IPText = m_defaultGateway2.IPText;
			}
			else
			{
				// 未設定
				m_comboDefaultGateway.SelectedValue = (ushort)0;
				// ブランクのアドレスをセット
				m_defaultGateway.IPText = NetworkSettingControl.m_ipAddressEmpty;
			}

			// Applies the chosen combo value: it enables or disables the shared field and rewrites
			// the hidden fields from it. For value 0 the shared field was just blanked, so no
			// confirmation dialog appears here.
			ChangeDefaultGatewayEnable();
		}

		/// <summary>
		/// データをdataSetへセットする
		/// </summary>
		private void ViewToData()
		{
			//ネットワークCH情報テーブルを取得
			DataTable netChInfo = m_dataSet.Tables["NET_CH"];

			// Unboxing a null SelectedValue to ushort throws NullReferenceException, so the combo
			// must have a selection here.
			ushort selectedValue = (ushort)m_comboDefaultGateway.SelectedValue;

			// ch1, ch2, 未選択
			switch (selectedValue)
			{
				// Before the rows are written, the shared gateway is copied into the selected
				// channel's hidden field and the other channel's field is blanked. At most one
				// NET_CH row therefore carries a default gateway, and value 0 blanks both.
				case 1:
					m_defaultGateway1.IPText = m_defaultGateway.IPText;
					m_defaultGateway2.IPText = m_ipAddressEmpty;
					break;
				case 2:
					m_defaultGateway1.IPText = m_ipAddressEmpty;
					m_defaultGateway2.IPText = m_defaultGateway.IPText;
					break;
				default:
					m_defaultGateway1.IPText = m_ipAddressEmpty;
					m_defaultGateway2.IPText = m_ipAddressEmpty;
					break;
			}

			//ネットワークCH情報テーブルをチャンネルＩＤでSelect
			DataRow[] dataRow = netChInfo.Select(string.Format("{0}='{1}'", "CH_ID", 1));
			foreach (DataRow s in dataRow)
			{
				// CH_FG receives 1 or 0 from the check box, and an unused channel still has its
				// address fields written.
				s["CH_FG"] = GetUseCH1();
				s["IP_ADDR"] = m_ipAddress1.IPText;
				s["SBNT_MSK"] = m_subnetMask1.IPText;
				s["DFLT_GTWY"] = m_defaultGateway1.IPText;
				s["SCNDRY_GTWY"] = m_secondaryGateway1.IPText;
			}
			//ネットワークCH情報テーブルをチャンネルＩＤでSelect
			dataRow = netChInfo.Select(string.Format("{0}='{1}'", "CH_ID", 2));
			foreach (DataRow s in dataRow)
			{
				// Same mapping for the channel 2 row.
				s["CH_FG"] = GetUseCH2();
				s["IP_ADDR"] = m_ipAddress2.IPText;
				s["SBNT_MSK"] = m_subnetMask2.IPText;
				s["DFLT_GTWY"] = m_defaultGateway2.IPText;
				s["SCNDRY_GTWY"] = m_secondaryGateway2.IPText;
			}

			//ネットワーク情報テーブルを取得
			DataTable net = m_dataSet.Tables["NET"];
			// The host name is written to every NET row. SetData then hands the whole set to the
			// business layer, and this happens on every leave attempt, OK or Cancel.
			foreach (DataRow s in net.Rows)
			{
				s["HST_NM"] = m_textHostName.Text;
			}

			//取得したデータをｄａｔａＳｅｔへセットする
			BLInterface.NetworkFormIF.SetData(m_dataSet);
		}
		#endregion ページ遷移処理

		#region イベントハンドラ
		/// <summary>
		/// チャンネル１使用チェックボックスの状態に合わせて各コントロールの入力可否を切り替える。
		/// </summary>
		/// <param name="value">チャンネル１使用の値</param>
		private void SetUseCH1(ushort value)
		{
			// The flag is raised while Checked is set here so CheckedChangedCheckUseCH1 returns at
			// once instead of re-entering this method and marking the page edited. It is lowered
			// only after SetPicture.
			m_ignoreChangedUseCH1 = true;
			// Any value other than 1 is treated as unused and disables the whole channel 1 group.
			if (value == 1)
			{
				m_checkUseCH1.Checked = true;
				m_groupCH1.Enabled = true;
			}
			else
			{
				m_checkUseCH1.Checked = false;
				m_groupCH1.Enabled = false;
			}
			// SetPicture reads both check boxes, so it must run after Checked is set.
			SetPicture();

			m_ignoreChangedUseCH1 = false;
		}

		/// <summary>
		/// チャンネル１使用チェックボックスの状態取得
		/// </summary>
		/// <returns>使用の値(1 or 0)</returns>
		private ushort GetUseCH1()
		{
			// Returns 1 when checked and 0 otherwise; this is the CH_FG value stored in NET_CH.
			ushort rtn = 0;

			if (m_checkUseCH1.Checked == true)
			{ rtn = 1; }
			return rtn;
		}

		/// <summary>
		/// チャンネル２使用チェックボックスの状態に合わせて各コントロールの入力可否を切り替える。
		/// </summary>
		/// <param name="value">チャンネル２使用の値</param>
		private void SetUseCH2(ushort value)
		{
			// Same suppression as for channel 1, guarding CheckedChangedCheckUseCH2.
			m_ignoreChangedUseCH2 = true;
			if (value == 1)
			{
				m_checkUseCH2.Checked = true;
				m_groupCH2.Enabled = true;
			}
			else
			{
				m_checkUseCH2.Checked = false;
				m_groupCH2.Enabled = false;
			}

			SetPicture();
			m_ignoreChangedUseCH2 = false;
		}

		/// <summary>
		/// チャンネル２使用チェックボックスの状態状態
		/// </summary>
		/// <returns>使用の値(1 or 0)</returns>
		private ushort GetUseCH2()
		{
			// Returns the CH_FG value for channel 2: 1 when checked, 0 otherwise.
			ushort rtn = 0;
			if (m_checkUseCH2.Checked == true)
			{ rtn = 1; }
			return rtn;
		}

		/// <summary>
		/// CHに使用状態に応じて、表示をセットする
		/// </summary>
		private void SetPicture()
		{
			// 入力値取得
			ushort ch1 = GetUseCH1();
			ushort ch2 = GetUseCH2();

			// The four picture boxes share one location in the port panel, so exactly one is made
			// visible. For example ch1 = 1 and ch2 = 0 shows only m_pictureCH1, both used shows
			// m_pictureBoth, and neither shows m_pictureNone.
			if ((ch1 == 1) && (ch2 == 1))
			{
				m_pictureNone.Visible = false;
				m_pictureCH1.Visible = false;
				m_pictureCH2.Visible = false;
				m_pictureBoth.Visible = true;
			}
			else if (ch1 == 1)
			{
				m_pictureNone.Visible = false;
				m_pictureCH1.Visible = true;
				m_pictureCH2.Visible = false;
				m_pictureBoth.Visible = false;
			}
			else if (ch2 == 1)
			{
				m_pictureNone.Visible = false;
				m_pictureCH1.Visible = false;
				m_pictureCH2.Visible = true;
				m_pictureBoth.Visible = false;
			}
			else
			{
				m_pictureNone.Visible = true;
				m_pictureCH1.Visible = false;
				m_pictureCH2.Visible = false;
				m_pictureBoth.Visible = false;
			}
		}

		/// <summary>
		/// 画面を離れるとき編集内容のチェックを行う
		/// </summary>
		/// <param name="pageData">ページデータ</param>
		/// <returns>終了可能判定</returns>
		public override bool CanLeavePage(PageData pageData)
		{
			// 編集途中の入力チェック
			HideBalloon();

			bool ret = true;
			// ViewToData runs on every leave attempt, so the business layer receives the current
			// screen values before either the commit or the rollback.
			ViewToData();

			//OKボタンが押された時
			if (PageResult.OK == m_workPageResult)
			{
				// m_workPageResult is OK only after ClickButtonOK. Any other value, including None
				// from navigation elsewhere, takes the cancel path.
				ret = CanLeavePageOK();
			}
			//CANCELボタンが押された時
			else
			{
				ret = CanLeavePageCancel(pageData);
			}
			//戻り値がfalseの場合ページ遷移を無効にする
			if (ret == false)
			{
				// Resetting to None keeps a refused OK or Cancel from being reported through
				// LeavePage; the user must press the button again.
				m_workPageResult = PageResult.None;
			}
			return ret;
		}

		/// <summary>
		/// 画面を離れるとき編集内容のチェックを行う。
		/// OKボタンが押された時
		/// </summary>
		/// <returns>終了可能判定</returns>
		private bool CanLeavePageOK()
		{
			bool ret = true;

			//例外チェック
			bool isError = this.CheckSetting();
			// CheckSetting returns true when every check passes, so false here blocks the commit.
			// CheckSetting has already shown its error.
			if (!isError)
			{
				ret = false;
			}

			// チェックOKならロジック層へ
			if (ret == true)
			{
				// ネットワーク情報を書き込む
				BLInterface.NetworkFormIF.Commit(m_dataSet);
			}

			return ret;
		}

		/// <summary>
		/// 例外チェック
		/// </summary>
		/// <returns>チェック結果(true OK)</returns>
		private bool CheckSetting()
		{
			bool ret = true;
			DataSet es = null;

			// デフォルトゲートウェイ使用チェック
			ushort ch1 = GetUseCH1();
			ushort ch2 = GetUseCH2();

			// At least one channel must be used, or error 20809 results. No later check runs,
			// because each is guarded by ret.
			if ((ch1 == 0) && (ch2 == 0))
			{
				// エラー：CH１、CH２未使用
				es = MessageHelper.MakeErrorSet(20809ul);
				m_checkUseCH1.Focus();
				ret = false;
			}

			// チャンネル毎チェック
			if ((ret) && (ch1 == 1))
			{
				// Channel checks run only for used channels and stop at the first failure. es then
				// holds that check's error set, and focus is already on the failing field.
				ret = CheckChannel(1, out es);
			}
			if ((ret) && (ch2 == 1))
			{
				ret = CheckChannel(2, out es);
			}

			if (ret)
			{
				bool use1 = (ch1 == 1);
				bool use2 = (ch2 == 1);
				// sel1 and sel2 are both false when the combo value is 0.
				bool sel1 = ((ushort)m_comboDefaultGateway.SelectedValue == 1);
				bool sel2 = ((ushort)m_comboDefaultGateway.SelectedValue == 2);
				// A gateway may only be assigned to a used channel. Channel 1 unused with combo 1
				// gives 20812; otherwise channel 2 unused with combo 2 gives 20813. For example,
				// ch1 = 1, ch2 = 0 and combo 2 reaches the second branch.
				if ((!use1) && (sel1))
				{
					es = MessageHelper.MakeErrorSet(20812ul);
					// エラー：CH1未使用ならゲートウェイにCH1指定不可
					m_comboDefaultGateway.Focus();
					ret = false;
				}
				else if (!use2)
				{
					if (sel2)
					{
						es = MessageHelper.MakeErrorSet(20813ul);
						// エラー：CH2未使用ならゲートウェイにCH2指定不可
						m_comboDefaultGateway.Focus();
						ret = false;
					}
				}
			}

			if (ret)
			{
				switch ((ushort)this.m_comboDefaultGateway.SelectedValue)
				{
					case 1:
					case 2:
						// With channel 1 or 2 chosen, the shared gateway field must not be "...".
						// The note names the chosen channel, and combo 0 skips this check.
						if (m_ipAddressEmpty == m_defaultGateway.IPText)
						{
							string note = MessageHelper.MakeErrorNote(1 == (ushort)this.m_comboDefaultGateway.SelectedValue
								? Properties.Resources.NetworkSettingControl_CH1 : Properties.Resources.NetworkSettingControl_CH2);
							es = MessageHelper.MakeErrorSet(20811ul, 0, 0, string.Empty, note);
							// エラー：デフォルト・ゲートウェイ未設定
							this.m_defaultGateway.Focus();
							ret = false;
						}
						break;
				}
			}


			if (!ret)
			{
				// Any error found so far is shown once here. SetFocus(es) then moves focus to the
				// field named in the error set, or falls back to the base focus.
				MessageHelper.ShowError(this, es);
				this.SetFocus(es);
			}

			//ネットワークアドレス同一チェック
			if ((ret) && (!BLInterface.NetworkFormIF.CheckSameNetworkAddress(out es)))
			{
				ret = false;
				MessageHelper.ShowError(this, es);
				m_ipAddress1.Focus();
				this.SetFocus(es);
			}

			// 未編集チェック
			if (ret && (!ItemHelper.CheckEdited("HST_NM", m_textHostName.Text)))
			{
				string item = MessageHelper.MakeErrorNote(m_labelHostName.Text);
				es = MessageHelper.MakeErrorSet(21767ul, 0, 0, string.Empty, item);
				MessageHelper.ShowError(this, es);
				m_textHostName.Focus();
				ret = false;
			}

			return ret;
		}

		/// <summary>
		/// CH毎にチェック実施
		/// </summary>
		/// <param name="channelID">チャンネル番号</param>
		/// <param name="es">エラーセット</param>
		/// <returns>チェック結果(true OK)</returns>
		private bool CheckChannel(ushort channelID, out DataSet es)
		{
			bool ret = true;
			es = null;
			// Checks run in the order IP address, subnet mask, default gateway, secondary gateway.
			// The else-if chain stops at the first failure, leaving es from that check, or null
			// when all pass.
			if (!CheckIPAdress(channelID, out es))
			{
				ret = false;
			}
			else if (!CheckSubnetMask(channelID, out es))
			{
				ret = false;
			}
			else if (!CheckDefaultGateway(channelID, out es))
			{
				ret = false;
			}
			else if (!CheckSecondaryGateway(channelID, out es))
			{
				ret = false;
			}
			return ret;
		}

		/// <summary>
		/// IPアドレスチェック
		/// </summary>
		/// <param name="channelID">チャンネルＩＤ</param>
		/// <param name="es">エラーセット</param>
		/// <returns>チェック結果(true OK)</returns>
		private bool CheckIPAdress(ushort channelID, out DataSet es)
		{
			bool ret = true;
			es = null;

			string adress;
			string fieldName;
			string item;
			Control control;

			// Any channelID other than 1 is treated as channel 2. fieldName picks the item rule
			// that ItemHelper.CheckEdited applies.
			if (channelID == 1)
			{
				adress = m_ipAddress1.IPText;
				fieldName = "CH1_IP_ADDRESS";
				item = Properties.Resources.NetworkSettingControl_CH1;
				control = m_ipAddress1;
			}
			else
			{
				adress = m_ipAddress2.IPText;
				fieldName = "CH2_IP_ADDRESS";
				item = Properties.Resources.NetworkSettingControl_CH2;
				control = m_ipAddress2;
			}

			// A blank address gives 20803 and a value ItemHelper rejects gives 20805. Only a value
			// passing both reaches the business-layer check, which supplies its own error set.
			if (IPAddressControl.IsBlank(adress))
			{
				string note = MessageHelper.MakeErrorNote(item);
				es = MessageHelper.MakeErrorSet(20803ul, 0, 0, string.Empty, note);
				ret = false;
			}
			else if (!ItemHelper.CheckEdited(fieldName, adress))
			{
				string note = MessageHelper.MakeErrorNote(item);
				es = MessageHelper.MakeErrorSet(20805ul, 0, 0, string.Empty, note);
				ret = false;
			}
			else if (!BLInterface.NetworkFormIF.CheckIpAddress(channelID, out es))
			{
				ret = false;
			}

			if (!ret)
			{
				// Focus goes to the failing channel's control. CheckSetting may move it again
				// through SetFocus.
				control.Focus();
			}
			return ret;
		}

		/// <summary>
		/// サブネットマスクチェック
		/// </summary>
		/// <param name="channelID">チャンネルＩＤ</param>
		/// <param name="es">エラーセット</param>
		/// <returns>チェック結果(true OK)</returns>
		private bool CheckSubnetMask(ushort channelID, out DataSet es)
		{
			bool ret = true;
			es = null;

			string adress;
			string fieldName;
			string item;
			Control control;
			if (channelID == 1)
			{
				adress = m_subnetMask1.IPText;
				fieldName = "CH1_SUBNET_MASK";
				item = Properties.Resources.NetworkSettingControl_CH1;
				control = m_subnetMask1;
			}
			else
			{
				adress = m_subnetMask2.IPText;
				fieldName = "CH2_SUBNET_MASK";
				item = Properties.Resources.NetworkSettingControl_CH2;
				control = m_subnetMask2;
			}

			// Same ladder as the IP address, with 20804 for blank and 20808 for a rejected value.
			// The business-layer step is the same CheckIpAddress call used for the IP address.
			if (IPAddressControl.IsBlank(adress))
			{
				string note = MessageHelper.MakeErrorNote(item);
				es = MessageHelper.MakeErrorSet(20804ul, 0, 0, string.Empty, note);
				ret = false;
			}
			else if (!ItemHelper.CheckEdited(fieldName, adress))
			{
				string note = MessageHelper.MakeErrorNote(item);
				es = MessageHelper.MakeErrorSet(20808ul, 0, 0, string.Empty, note);
				ret = false;
			}
			else if (!BLInterface.NetworkFormIF.CheckIpAddress(channelID, out es))
			{
				ret = false;
			}

			if (!ret)
			{ control.Focus(); }

			return ret;
		}

		/// <summary>
		/// デフォルトゲートウェイチェック
		/// </summary>
		/// <param name="channelID">チャンネルＩＤ</param>
		/// <param name="es">エラーセット</param>
		/// <returns>チェック結果(true OK)</returns>
		private bool CheckDefaultGateway(ushort channelID, out DataSet es)
		{
			bool ret = true;
			es = null;

			string adress;
			string fieldName;
			string item;
			Control control = m_defaultGateway;
			if (channelID == 1)
			{
				// Returns true at once unless the combo names this channel, so the unselected
				// channel's hidden gateway is never checked.
				if ((ushort)m_comboDefaultGateway.SelectedValue != 1)
				{ return ret; }
				adress = m_defaultGateway1.IPText;
				fieldName = "CH1_IP_ADDRESS";
				item = Properties.Resources.NetworkSettingControl_CH1;
			}
			else
			{
				if ((ushort)m_comboDefaultGateway.SelectedValue != 2)
				{ return ret; }
				adress = m_defaultGateway2.IPText;
				fieldName = "CH2_IP_ADDRESS";
				item = Properties.Resources.NetworkSettingControl_CH2;
			}

			// The hidden field holds the address ViewToData copied from the shared field. Blank
			// gives 20811, and a value rejected under the "CH1_IP_ADDRESS" or "CH2_IP_ADDRESS"
			// rule gives 20806.
			if (IPAddressControl.IsBlank(adress))
			{
				string note = MessageHelper.MakeErrorNote(item);
				es = MessageHelper.MakeErrorSet(20811ul, 0, 0, string.Empty, note);
				ret = false;
			}
			else if (!ItemHelper.CheckEdited(fieldName, adress))
			{
				string note = MessageHelper.MakeErrorNote(item);
				es = MessageHelper.MakeErrorSet(20806ul, 0, 0, string.Empty, note);
				ret = false;
			}


			if (!ret)
			{
				// Focus goes to the shared visible field, because the per-channel field is hidden.
				control.Focus();
			}
			return ret;
		}

		/// <summary>
		/// セカンダリゲートウェイチェック
		/// </summary>
		/// <param name="channelID">チャンネルＩＤ</param>
		/// <param name="es">エラーセット</param>
		/// <returns>チェック結果(true OK)</returns>
		private bool CheckSecondaryGateway(ushort channelID, out DataSet es)
		{
			bool ret = true;
			es = null;

			string adress;
			string fieldName;
			string item;
			Control control;
			if (channelID == 1)
			{
				adress = m_secondaryGateway1.IPText;
				fieldName = "CH1_IP_ADDRESS";
				item = Properties.Resources.NetworkSettingControl_CH1;
				control = m_secondaryGateway1;
			}
			else
			{
				adress = m_secondaryGateway2.IPText;
				fieldName = "CH2_IP_ADDRESS";
				item = Properties.Resources.NetworkSettingControl_CH2;
				control = m_secondaryGateway2;
			}

			// No blank check comes first, so a blank secondary gateway passes or fails only on
			// ItemHelper.CheckEdited; failure gives 20807.
			if (!ItemHelper.CheckEdited(fieldName, adress))
			{
				string note = MessageHelper.MakeErrorNote(item);
				es = MessageHelper.MakeErrorSet(20807ul, 0, 0, string.Empty, note);
				ret = false;
			}

			if (!ret)
			{
				control.Focus();
			}
			return ret;
		}

		/// <summary>
		/// 画面を離れるとき編集内容のチェックを行う。
		/// Cancelボタン押下、ページ遷移とも
		/// </summary>
		/// <param name="pageData">ページデータ</param>
		/// <returns>終了可能判定</returns>
		private bool CanLeavePageCancel(PageData pageData)
		{
			// A leave whose PageReason is Cancel skips the confirmation. A null pageData or any
			// other reason asks only when m_editing is set.
			bool ret = true;
			//ページのreasonがCancelでなかった時

			if (pageData == null || pageData.Reason != PageReason.Cancel)
			{
				// 編集途中の入力チェック
				bool edit = IsEditing();
				if (edit)
				{
					string mes = Properties.Messages.NetworkSettingControl_ConfirmCancel;
					// Button2 (Cancel) is the default, and any result other than OK keeps the
					// page.
					DialogResult result = MessageHelper.ShowConfirm(this, mes,
						MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
					//キャンセルが押されたらretをfalseに
					if (result != DialogResult.OK)
					{
						ret = false;
					}
				}
			}
			// キャンセル処理
			if (ret)
			{
				// The rollback runs whenever leaving is allowed, whether or not anything was
				// edited.
				BLInterface.NetworkFormIF.Cancel();
			}
			return ret;
		}

		/// <summary>
		/// 画面を離れるとき
		/// </summary>
		/// <param name="pageData">ページデータ</param>
		public override void LeavePage(PageData pageData)
		{
			// Publishes the result recorded by the buttons; after a refused leave it is None.
			PageResult = m_workPageResult;
		}

		/// <summary>
		/// 編集状態の取得
		/// </summary>
		/// <returns>編集状態</returns>
		public override bool IsEditing()
		{
			// m_editing is set by every field handler and cleared only by EnterPage.
			return (m_editing);
		}

		/// <summary>
		/// ＯＫボタンクリック時の処理
		/// </summary>
		/// <param name="sender">ＥＶＥＮＴ発生元</param>
		/// <param name="e">イベント</param>
		private void ClickButtonOK(object sender, System.EventArgs e)
		{
			// The result must be set before ChangePage, because CanLeavePage reads it to choose
			// the OK path.
			this.m_workPageResult = PageResult.OK;
			PageData pageData = new PageData(PageCategory.Home, (ushort)1);
			this.ChangePage(pageData);
		}

		/// <summary>
		/// Ｃａｎｃｅｌボタンクリック時の処理
		/// </summary>
		/// <param name="sender">ＥＶＥＮＴ発生元</param>
		/// <param name="e">イベント</param>
		private void ClickButtonCancel(object sender, System.EventArgs e)
		{
			this.ChangePageCancel();
		}

		/// <summary>
		/// Cancel時の遷移先に遷移させる
		/// </summary>
		private void ChangePageCancel()
		{
			// The Cancel button and ESC share this path, and CanLeavePageCancel then decides
			// whether leaving is allowed.
			m_workPageResult = PageResult.Cancel;
			PageData pageData = new PageData(PageCategory.Home, (ushort)1);
			this.ChangePage(pageData);
		}

		/// <summary>
		/// ESC入力時の処理
		/// </summary>
		public override void ParentKeyDownEsc()
		{
			ChangePageCancel();
		}

		/// <summary>
		/// チャンネル１使用チェックボックス状態変更処理
		/// </summary>
		/// <param name="sender">ＥＶＥＮＴ発生元</param>
		/// <param name="e">イベント</param>
		private void CheckedChangedCheckUseCH1(object sender, System.EventArgs e)
		{
			// Returns while SetUseCH1 itself is setting Checked. Otherwise the new check state
			// goes through SetUseCH1 to enable or disable the group and refresh the picture.
			if (m_ignoreChangedUseCH1) return;
			if (m_checkUseCH1.Checked == false)
			{
				SetUseCH1(0);
			}
			else
			{
				SetUseCH1(1);
			}
			m_editing = true;
		}

		/// <summary>
		/// チャンネル１ＩＰアドレス変更時の処理(IPTextValidating)
		/// </summary>
		/// <param name="sender">ＥＶＥＮＴ発生元</param>
		/// <param name="e">イベント</param>
		private void IPTextValidatingIPAddress1(object sender, IPAddressControlIPTextValidatingEventArgs e)
		{
			// Blank input clears the tooltip and balloon and still counts as an edit. The blank
			// itself is rejected later by CheckIPAdress when OK is pressed.
			if (IPAddressControl.IsBlank(e.NextIPText))
			{
				m_toolTipIpAddress1.SetToolTip(m_ipAddress1, string.Empty);
				m_ipAddress1.RemoveBalloon(m_toolTipIpAddress1);
				m_editing = true;
				return;
			}
			else if (!IPAddressControl.CheckIPAddress(e.NextIPText))
			{
				// A format failure builds error 20805 naming channel 1 and shows it as a balloon
				// on the control. The using block disposes the error set after both balloon calls
				// have used it.
				string item = MessageHelper.MakeErrorNote(Properties.Resources.NetworkSettingControl_CH1);
				DataSet es = MessageHelper.MakeErrorSet(20805ul, 0, 0, string.Empty, item);
				using (es)
				{
					string title = Properties.Resources.NetworkSettingControl_m_toolTipIpAddress_Title;
					MessageHelper.SetBalloon(m_ipAddress1, m_toolTipIpAddress1, es, title);
					MessageHelper.SetBalloonToIpAddress(m_ipAddress1, m_toolTipIpAddress1, es, title);
				}
			}
			else
			{
				// A valid address clears any balloon left from an earlier failure.
				m_toolTipIpAddress1.SetToolTip(m_ipAddress1, string.Empty);
				m_ipAddress1.RemoveBalloon(m_toolTipIpAddress1);
			}
			m_editing = true;
		}

		/// <summary>
		/// チャンネル１サブネットマスク変更時の処理(IPTextValidating)
		/// </summary>
		/// <param name="sender">ＥＶＥＮＴ発生元</param>
		/// <param name="e">イベント</param>
		private void IPTextValidatingSubnetMask1(object sender, IPAddressControlIPTextValidatingEventArgs e)
		{
			// Same pattern as the IP address handler, using IPAddressControl.CheckSubnetMask and
			// error 20808.
			if (IPAddressControl.IsBlank(e.NextIPText))
			{
				m_toolTipSubnetMask1.SetToolTip(m_subnetMask1, string.Empty);
				m_subnetMask1.RemoveBalloon(m_toolTipSubnetMask1);
				m_editing = true;
				return;
			}
			else if (!IPAddressControl.CheckSubnetMask(e.NextIPText))
			{
				string item = MessageHelper.MakeErrorNote(Properties.Resources.NetworkSettingControl_CH1);
				DataSet es = MessageHelper.MakeErrorSet(20808ul, 0, 0, string.Empty, item);
				using (es)
				{
					string title = Properties.Resources.NetworkSettingControl_m_toolTipSubnetMask_Title;
					MessageHelper.SetBalloon(m_subnetMask1, m_toolTipSubnetMask1, es, title);
					MessageHelper.SetBalloonToIpAddress(m_subnetMask1, m_toolTipSubnetMask1, es, title);
				}
			}
			else
			{
				m_toolTipSubnetMask1.SetToolTip(m_subnetMask1, string.Empty);
				m_subnetMask1.RemoveBalloon(m_toolTipSubnetMask1);
			}
			m_editing = true;
		}

		/// <summary>
		/// チャンネル１デフォルトゲートウェイ変更時の処理(IPTextValidating)
		/// </summary>
		/// <param name="sender">ＥＶＥＮＴ発生元</param>
		/// <param name="e">イベント</param>
		private void IPTextValidatingDefaultGateway1(object sender, IPAddressControlIPTextValidatingEventArgs e)
		{
			// The hidden per-channel gateway handlers only mark the page edited.
			m_editing = true;
		}

		/// <summary>
		/// チャンネル１セカンダリゲートウェイ変更時の処理(IPTextValidating)
		/// </summary>
		/// <param name="sender">ＥＶＥＮＴ発生元</param>
		/// <param name="e">イベント</param>
		private void IPTextValidatingSecondaryGateway1(object sender, IPAddressControlIPTextValidatingEventArgs e)
		{
			m_editing = true;
		}

		/// <summary>
		/// チャンネル２使用チェックボックス状態変更処理
		/// </summary>
		/// <param name="sender">ＥＶＥＮＴ発生元</param>
		/// <param name="e">イベント</param>
		private void CheckedChangedCheckUseCH2(object sender, System.EventArgs e)
		{
			// Same suppression and reapply as the channel 1 check box.
			if (m_ignoreChangedUseCH2) return;
			if (m_checkUseCH2.Checked == false)
			{
				SetUseCH2(0);
			}
			else
			{
				SetUseCH2(1);
			}
			m_editing = true;
		}

		/// <summary>
		/// チャンネル２ＩＰアドレス変更時の処理(IPTextValidating)
		/// </summary>
		/// <param name="sender">ＥＶＥＮＴ発生元</param>
		/// <param name="e">イベント</param>
		private void IPTextValidatingIPAddress2(object sender, IPAddressControlIPTextValidatingEventArgs e)
		{
			// Same handling as channel 1, with channel 2's control, tooltip and note.
			if (IPAddressControl.IsBlank(e.NextIPText))
			{
				m_toolTipIpAddress2.SetToolTip(m_ipAddress2, string.Empty);
				m_ipAddress2.RemoveBalloon(m_toolTipIpAddress2);
				m_editing = true;
				return;
			}
			else if (!IPAddressControl.CheckIPAddress(e.NextIPText))
			{
				string item = MessageHelper.MakeErrorNote(Properties.Resources.NetworkSettingControl_CH2);
				DataSet es = MessageHelper.MakeErrorSet(20805ul, 0, 0, string.Empty, item);
				using (es)
				{
					string title = Properties.Resources.NetworkSettingControl_m_toolTipIpAddress_Title;
					MessageHelper.SetBalloon(m_ipAddress2, m_toolTipIpAddress2, es, title);
					MessageHelper.SetBalloonToIpAddress(m_ipAddress2, m_toolTipIpAddress2, es, title);
				}
			}
			else
			{
				m_toolTipIpAddress2.SetToolTip(m_ipAddress2, string.Empty);
				m_ipAddress2.RemoveBalloon(m_toolTipIpAddress2);
			}
			m_editing = true;
		}

		/// <summary>
		/// チャンネル２サブネットマスク変更時の処理(IPTextValidating)
		/// </summary>
		/// <param name="sender">ＥＶＥＮＴ発生元</param>
		/// <param name="e">イベント</param>
		private void IPTextValidatingSubnetMask2(object sender, IPAddressControlIPTextValidatingEventArgs e)
		{
			// Same subnet mask handling as channel 1, applied to channel 2.
			if (IPAddressControl.IsBlank(e.NextIPText))
			{
				m_toolTipSubnetMask2.SetToolTip(m_subnetMask2, string.Empty);
				m_subnetMask2.RemoveBalloon(m_toolTipSubnetMask2);
				m_editing = true;
				return;
			}
			else if (!IPAddressControl.CheckSubnetMask(e.NextIPText))
			{
				string item = MessageHelper.MakeErrorNote(Properties.Resources.NetworkSettingControl_CH2);
				DataSet es = MessageHelper.MakeErrorSet(20808ul, 0, 0, string.Empty, item);
				using (es)
				{
					string title = Properties.Resources.NetworkSettingControl_m_toolTipSubnetMask_Title;
					MessageHelper.SetBalloon(m_subnetMask2, m_toolTipSubnetMask2, es, title);
					MessageHelper.SetBalloonToIpAddress(m_subnetMask2, m_toolTipSubnetMask2, es, title);
				}
			}
			else
			{
				m_toolTipSubnetMask2.SetToolTip(m_subnetMask2, string.Empty);
				m_subnetMask2.RemoveBalloon(m_toolTipSubnetMask2);
			}
			m_editing = true;
		}

		/// <summary>
		/// チャンネル２デフォルトゲートウェイ変更時の処理(IPTextValidating)
		/// </summary>
		/// <param name="sender">ＥＶＥＮＴ発生元</param>
		/// <param name="e">イベント</param>
		private void IPTextValidatingDefaultGateway2(object sender, IPAddressControlIPTextValidatingEventArgs e)
		{
			m_editing = true;
		}

		/// <summary>
		/// チャンネル２セカンダリゲートウェイ変更時の処理(IPTextValidating)
		/// </summary>
		/// <param name="sender">ＥＶＥＮＴ発生元</param>
		/// <param name="e">イベント</param>
		private void IPTextValidatingSecondaryGateway2(object sender, IPAddressControlIPTextValidatingEventArgs e)
		{
			m_editing = true;
		}




		/// <summary>
		/// デフォルトゲートウェイＩＰアドレス変更時の処理(IPTextValidating)
		/// </summary>
		/// <param name="sender">ＥＶＥＮＴ発生元</param>
		/// <param name="e">イベント</param>
		private void IPTextValidatingDefaultGateway(object sender, IPAddressControlIPTextValidatingEventArgs e)
		{
			// A blank entry returns before the copy below, so the hidden fields keep their prior
			// text until ViewToData or ChangeDefaultGatewayEnable rewrites them.
			if (IPAddressControl.IsBlank(e.NextIPText))
			{
				m_toolTipDefaultGateway.SetToolTip(m_defaultGateway, string.Empty);
				m_defaultGateway.RemoveBalloon(m_toolTipDefaultGateway);
				m_editing = true;
				return;
			}

			// デフォルトゲートウェイ選択用に
			// ゲートウェイ１指定ならch2のゲートウェイをブランクに
			// ゲートウェイ２指定ならch1のゲートウェイをブランクに

			IPAddressControl ipGateway = m_defaultGateway1;
			IPAddressControl ipGateway2 = m_defaultGateway2;

			// The target is channel 1's hidden field only when the combo is 1; values 2 and 0 both
			// target channel 2's field.
			if ((ushort)this.m_comboDefaultGateway.SelectedValue != 1)
			{
				ipGateway = m_defaultGateway2;
				ipGateway2 = m_defaultGateway1;
			}
			if (!IPAddressControl.CheckIPAddress(e.NextIPText))
			{
				// The error note names the channel whose hidden field is the target.
				string item = MessageHelper.MakeErrorNote(ipGateway == m_defaultGateway1
					? Properties.Resources.NetworkSettingControl_CH1 : Properties.Resources.NetworkSettingControl_CH2);
				DataSet es = MessageHelper.MakeErrorSet(20806ul, 0, 0, string.Empty, item);
				using (es)
				{
					string title = Properties.Resources.NetworkSettingControl_m_toolTipDefaultGateway_Title;
					MessageHelper.SetBalloon(m_defaultGateway, m_toolTipDefaultGateway, es, title);
					MessageHelper.SetBalloonToIpAddress(m_defaultGateway, m_toolTipDefaultGateway, es, title);
				}
			}
			else
			{
				m_toolTipDefaultGateway.SetToolTip(m_defaultGateway, string.Empty);
				m_defaultGateway.RemoveBalloon(m_toolTipDefaultGateway);
			}
			m_editing = true;

			// The new text is copied even when it failed the format check, and the other channel's
			// field is blanked, so at most one gateway is kept.
			ipGateway.IPText = e.NextIPText;
			ipGateway2.IPText = m_ipAddressEmpty;
		}

		/// <summary>
		/// ホスト名変更中の処理(TextChanging)
		/// </summary>
		/// <param name="sender">ＥＶＥＮＴ発生元</param>
		/// <param name="e">イベント</param>
		private void TextChangingTextBoxHostName(object sender, CustomTextBoxTextChangingEventArgs e)
		{
			// A false result cancels the pending change, so a keystroke that would break the
			// HST_NM rule never appears.
			bool ret = ItemHelper.CheckEditing("HST_NM", e.NextText);
			if (!ret)
			{ e.Cancel = true; }
		}

		/// <summary>
		/// ホスト名変更後の処理(TextValidating)
		/// </summary>
		/// <param name="sender">ＥＶＥＮＴ発生元</param>
		/// <param name="e">イベント</param>
		private void TextValidatingTextBoxHostName(object sender, CustomTextBoxTextValidatingEventArgs e)
		{
			// A valid name is rewritten in upper case, for example "line01" becomes "LINE01". An
			// invalid one shows 21767 as a balloon and stays as typed.
			bool ret = ItemHelper.CheckEdited("HST_NM", e.NextText);
			if (!ret)
			{
				string item = MessageHelper.MakeErrorNote(this.m_labelHostName.Text);
				DataSet es = MessageHelper.MakeErrorSet(21767ul, 0, 0, string.Empty, item);
				using (es)
				{
					string title = Properties.Resources.NetworkSettingControl_m_toolTipHostName_Title;
					MessageHelper.SetBalloon(m_textHostName, m_toolTipHostName, es, title);
				}

			}
			else
			{
				// 正常値が入力されているときは表示を大文字にする
				m_toolTipHostName.SetToolTip(m_textHostName, string.Empty);
				CustomTextBox textBox = (sender as CustomTextBox);
				textBox.Text = e.NextText.ToUpper();
			}
			m_editing = true;
		}
		#endregion イベントハンドラ
		/// <summary>
		/// デフォルトゲートウェイの選択変更が前の通知
		/// </summary>
		/// <param name="sender">Object</param>
		/// <param name="e">イベント</param>
		private void SelectionChangingComboDefaultGateway(object sender, CustomComboBoxSelectionChangingEventArgs e)
		{
			// ChangeDefaultGatewayEnable returns true when the user declines to clear an existing
			// gateway, and the selection change is then cancelled. The page counts as edited
			// either way.
			bool ret = ChangeDefaultGatewayEnable();
			if (ret)
			{ e.Cancel = true; }
			m_editing = true;
		}
		private bool ChangeDefaultGatewayEnable()
		{
			bool cancel = false;
			ushort selectedValue = (ushort)m_comboDefaultGateway.SelectedValue;
			// ch1, ch2, 未選択
			switch (selectedValue)
			{
				// For 1 or 2 the shared field is enabled and its text copied into that channel's
				// hidden field, and the other channel's field is blanked.
				case 1:
					m_defaultGateway.Enabled = true;
					// ch1を指定したらゲートウェイ２はブランクのアドレスをセット
					m_defaultGateway1.IPText = m_defaultGateway.IPText;
					m_defaultGateway2.IPText = m_ipAddressEmpty;
					break;

				case 2:
					m_defaultGateway.Enabled = true;
					// ch2を指定したらゲートウェイ１はブランクのアドレスをセット
					m_defaultGateway1.IPText = m_ipAddressEmpty;
					m_defaultGateway2.IPText = m_defaultGateway.IPText;
					break;

				default:
					// For 0 with an address present, a confirmation appears. OK clears and
					// disables the shared field; any other answer sets cancel and leaves the field
					// untouched. With no address the field is simply disabled.
					if (m_ipAddressEmpty != m_defaultGateway.IPText)
					{
						DialogResult result = MessageHelper.ShowConfirm(this, Properties.Messages.NetworkSettingControl_ConfirmDeleteDefaultGateway,
							MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
						if (DialogResult.OK == result)
						{
							m_defaultGateway.IPText = m_ipAddressEmpty;
							m_defaultGateway.Enabled = false;
						}
						else
						{
							// アドレスが入っていたら表示回復
							cancel = true;
						}
					}
					else
					{
						m_defaultGateway.Enabled = false;
					}
					break;
			}

			// Any non-blank shared address that fails the format check gets error 20806 as a
			// balloon. The note names channel 2 only when the value is 2, and channel 1 otherwise.
			if (!IPAddressControl.IsBlank(m_defaultGateway.IPText))
			{
				// 入力有チェックへ
				if (!IPAddressControl.CheckIPAddress(m_defaultGateway.IPText))
				{
					string item = MessageHelper.MakeErrorNote(Properties.Resources.NetworkSettingControl_CH1);
					if (2 == selectedValue)
					{ item = MessageHelper.MakeErrorNote(Properties.Resources.NetworkSettingControl_CH2); }

					DataSet es = MessageHelper.MakeErrorSet(20806ul, 0, 0, string.Empty, item);
					using (es)
					{
						string title = Properties.Resources.NetworkSettingControl_m_toolTipDefaultGateway_Title;
						MessageHelper.SetBalloon(m_defaultGateway, m_toolTipDefaultGateway, es, title);
						MessageHelper.SetBalloonToIpAddress(m_defaultGateway, m_toolTipDefaultGateway, es, title);
						// Tag is set to false after the balloon is attached; it is the same flag
						// HideBalloon clears on every tooltip.
						m_toolTipDefaultGateway.Tag = false;
					}
				}
			}
			return cancel;
		}

		/// <summary>
		/// バルーンの表示非表示を切り替える
		/// </summary>
		public override void SwitchShowBalloon()
		{
			// Each visible address field and the host name box are passed with their own error
			// tooltip. The hidden per-channel gateways have no tooltips and are not included.
			MessageHelper.SwitchShowBalloon(m_ipAddress1, m_toolTipIpAddress1);
			MessageHelper.SwitchShowBalloon(m_ipAddress2, m_toolTipIpAddress2);
			MessageHelper.SwitchShowBalloon(m_subnetMask1, m_toolTipSubnetMask1);
			MessageHelper.SwitchShowBalloon(m_subnetMask2, m_toolTipSubnetMask2);
			MessageHelper.SwitchShowBalloon(m_defaultGateway, m_toolTipDefaultGateway);
			MessageHelper.SwitchShowBalloon(m_textHostName, m_toolTipHostName);
		}

		/// <summary>
		/// バルーンを非表示へ
		/// </summary>
		public override void HideBalloon()
		{
			// Every tooltip's Tag is set to false before SwitchShowBalloon runs over the same six
			// pairs. CanLeavePage calls this before its checks.
			m_toolTipIpAddress1.Tag = false;			
			m_toolTipIpAddress2.Tag = false;			
			m_toolTipSubnetMask1.Tag = false;			
			m_toolTipSubnetMask2.Tag = false;			
			m_toolTipDefaultGateway.Tag = false;			
			m_toolTipHostName.Tag = false;
			SwitchShowBalloon();
		}
	}
}
