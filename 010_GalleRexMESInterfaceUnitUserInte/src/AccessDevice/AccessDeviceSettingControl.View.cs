/*
 * Lets the user view and edit one access-device record on a settings page, moving values between
 * the ACCESS_DEVICES table in m_dataSet and the form's controls. EnterPage creates the record
 * through DeviceFormIF when ID is 0. DataToView then reads the record back and fills the controls
 * through the Set... methods, and ViewToData writes the controls into every row and hands the data
 * set to DeviceFormIF.SetData. Device type codes inside the Rallevik kind range hide the MelsecNet
 * panel and show a control obtained from AMAccessoryIF; other codes show the MelsecNet fields.
 * Each Set... method raises its own m_ignoreChanged... flag while it changes a control and falls
 * back to a default when the stored value is missing from the combo's list. It then refreshes
 * dependent controls through the ChangeView... methods, so later steps read values that earlier
 * steps have just set.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessDevice
{
    /// <summary>
    /// アクセスデバイス設定コントロールクラス
    /// </summary>
    public partial class AccessDeviceSettingControl : PageControl
    {
        /// <summary>
        /// プロパティを表示するユーザコントロールの取得
        /// </summary>
        public UserControl ControlForRALLEVIK
        {
            // Returns the add-in control cached by SetDeviceType or CheckSetDeviceType. It is null
            // until a device type in the Rallevik kind range has produced one, and Initialize
            // resets it to null.
            get
            {
                return m_controlForRALLEVIK;
            }
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public AccessDeviceSettingControl()
            : base()
        {
            // Designer setup must run first, because Initialize reads the designer-created
            // controls and binds their lists.
            InitializeComponent();

            Initialize();
        }

        /// <summary>
        /// 初期化（コンストラクタ）
        /// </summary>
        private void Initialize()
        {
            // ボタンの割り当てを行う
            this.AcceptButton = m_buttonOK;
            // Enter and Escape on the page then act as the OK and Cancel buttons.
            this.CancelButton = m_buttonCancel;

            // 自ページのIDとオーダー
            ID = 0;
            // ID 0 marks a record that does not exist yet; EnterPage creates one and replaces ID
            // with the DEV_ID it gets back.
            Order = 0;

            this.FormKeyList = new List<FormKeys>();

            // All change-suppression flags start cleared; each Set... method raises only its own
            // flag, and only while it changes its control.
            m_ignoreChangedDeviceType = false;
            m_ignoreChangedNetworkSame = false;
            m_ignoreChangedNetworkDiff = false;
            m_ignoreChangedSrcUnitType = false;
            m_ignoreChangedSrcViaMethod = false;
            m_ignoreChangedDstUnitType = false;
            m_ignoreChangedViaUnitType = false;
            m_ignoreChangedRelayUnitType = false;
            m_ignoreChangedImportSourceSetting = false;
            m_controlForRALLEVIK = null;

            // These four combos get their lists here. The source unit type and source via method
            // combos get theirs later in ChangeViewSrcUnitType and ChangeViewSrcViaMethod, because
            // those lists depend on the selected device type.
            AccessDeviceCommon.SetSettingComboDeviceType(m_comboDeviceType);
            AccessDeviceCommon.SetSettingComboMultiCPU(m_comboMultiCPU);
            AccessDeviceCommon.SetSettingComboViaUnitType(m_comboViaUnitType);
            AccessDeviceCommon.SetSettingComboDstUnitType(m_comboDstUnitType);

            // Text limits come from ItemHelper keyed by item name rather than from values fixed in
            // this class; the numeric up-downs receive a MaxLength the same way.
            m_textAccessDeviceName.MaxLength = ItemHelper.GetMaxLength("DEVICES_NAME");
            m_textComment.MaxLength = ItemHelper.GetMaxLength("DEVICE_COMMENT");
            m_numericUpDownSrcStationNumber.MaxLength = ItemHelper.GetMaxLength("SOURCE_STATION_NUMBER");
            m_textSrcIOAddress.MaxLength = ItemHelper.GetMaxLength("SOURCE_IO_ADDRESS");
            m_numericUpDownViaStationNumber.MaxLength = ItemHelper.GetMaxLength("ROUTING_SYSTEM_STATION_NUMBER");
            m_numericUpDownViaNetworkNumber.MaxLength = ItemHelper.GetMaxLength("ROUTING_SYSTEM_NETWORK_NUMBER");
            m_numericUpDownDstStationNumber.MaxLength = ItemHelper.GetMaxLength("DESTINATION_STATION_NUMBER");
            m_numericUpDownDstNetworkNumber.MaxLength = ItemHelper.GetMaxLength("DESTINATION_NETWORK_NUMBER");
            m_textRelayIOAddress.MaxLength = ItemHelper.GetMaxLength("D-SOURCE_IO_ADDRESS");
            m_numericUpDownDiffStationNumber.MaxLength = ItemHelper.GetMaxLength("D-DESTINATION_STATION_NUMBER");
            m_numericUpDownDiffNetworkNumber.MaxLength = ItemHelper.GetMaxLength("D-DESTINATION_NETWORK_NUMBER");

            // m_control pairs each ACCESS_DEVICES column name with the control that shows it. The
            // entries follow the on-screen grouping, with the main section first and then the
            // relay station group.
            this.m_control = new List<ControlField>()
            {
                // 下の段
                new ControlField("DEV_NM", this.m_textAccessDeviceName),		// アクセスデバイス
                new ControlField("CMMNT", this.m_textComment),					// コメント
                new ControlField("DEV_TYP_CD", this.m_comboDeviceType),			// デバイス設定
                new ControlField("MLT_CPU_CD", this.m_comboMultiCPU),			// ﾏﾙﾁCPU号機
                new ControlField("SNGL_NET_FG", this.m_checkNetworkSame),		// 伝送先同一ﾈｯﾄﾜｰｸ
                new ControlField("SRC_UNT_TYP", this.m_comboSrcUnitType),		// [伝送元] ﾕﾆｯﾄ形式
                new ControlField("SRC_RT_CD", this.m_comboSrcViaMethod),		// [伝送元] 経由方式
                new ControlField("SRC_STTN_NM", this.m_numericUpDownSrcStationNumber),// [伝送元] 局番号
                new ControlField("SRC_IO_ADDR", this.m_textSrcIOAddress),		// [伝送元] IO 先頭ｱﾄﾞﾚｽ
                new ControlField("RT_IP_ADDR", this.m_ipAddressVia),			// [経由局] ｱﾄﾞﾚｽ
                new ControlField("RT_STTN_NO", this.m_numericUpDownViaStationNumber),// [経由局] 経由ﾙｰﾃｨﾝｸﾞｼｽﾃﾑ局番号
                new ControlField("RT_NET_NO", this.m_numericUpDownViaNetworkNumber),// [経由局] 経由ﾙｰﾃｨﾝｸﾞｼｽﾃﾑﾈｯﾄﾜｰｸ番号
                new ControlField("RT_UNT_TYP", this.m_comboViaUnitType),		// [経由局] ﾕﾆｯﾄ形式
                new ControlField("DST_UNT_TYP", this.m_comboDstUnitType),		// [伝送先] ﾕﾆｯﾄ形式
                new ControlField("DST_IP_ADDR", this.m_ipAddressDst),			// [伝送先] IP ｱﾄﾞﾚｽ
                new ControlField("DST_STTN_NO", this.m_numericUpDownDstStationNumber),// [伝送先] 局番号
                new ControlField("DST_NET_NO", this.m_numericUpDownDstNetworkNumber),// [伝送先] ﾈｯﾄﾜｰｸ番号
                // 中継局①
                new ControlField("DF_NET_FG", this.m_checkNetworkDiff),			// 中継局あり
                new ControlField("DF_UNT_TYP", this.m_comboRelayUnitType),		// [中継局①] ﾕﾆｯﾄ形式
                new ControlField("DF_SRC_IP_ADDR", this.m_textRelayIOAddress),	// [中継局①] IO 先頭ｱﾄﾞﾚｽ(原局本局)
                new ControlField("DF_DST_STTN_NO", this.m_numericUpDownDiffStationNumber),// [中継局①] 局番号(要求先局番)
                new ControlField("DF_DST_NET_NO", this.m_numericUpDownDiffNetworkNumber),// [中継局①] 要求先ﾈｯﾄﾜｰｸ番号
            };
        }

        /// <summary>
        /// リソースの読込み
        /// </summary>
        public override void LoadResource()
        {
            // Applies this project's resource strings to the page and its controls.
            System.Resources.ResourceManager resourceManager = Properties.Resources.ResourceManager;

            ResourceHelper.LoadResource(resourceManager, this);
        }

        /// <summary>
        /// ページやプロジェクトの切替え時の初期化
        /// </summary>
        /// <param name="pageData">ページ対応情報</param>
        public override void EnterPage(PageData pageData)
        {
            // Order 1 or an edit-label page locks the device type, the multi-CPU panel and the
            // per-device tabs. ChangeViewMultiCPU tests the same condition, so it disables the
            // multi-CPU panel too.
            if ((1 == Order) || IsEditLabel)
            {
                // １つ目は空リソースになるため、デバイス種別の指定は無効とする
                m_panelDeviceType.Enabled = false;
                // デバイス種別の指定を無効にするためにはマルチCPUも無効する必要がある
                ChangeViewMultiCPU();
                // デバイス別設定項目を無効にする
                m_tabControl.Enabled = false;
            }

            // 新規作成の場合は（追加ボタン押下）、推奨名称と順序を取得する
            string newAccessDeviceName = string.Empty;
            // When an existing record is opened, the name stays empty and the order stays 0. Only
            // a new record passes a suggested name and the page's Order to Init.
            ushort newDeviceOrder = 0;
            if (0 == ID)
            {
                // AccessDeviceEditor is built on this page only to compute a suggested name for
                // the new device.
                AccessDeviceEditor accessDeviceEditor = new AccessDeviceEditor(this);
                newAccessDeviceName = accessDeviceEditor.GetPreferredAccessDeviceName();
                newDeviceOrder = this.Order;
            }

            DataSet esBetchFetchData = null;
            // Init receives the ID together with the suggested name and order. For a new record,
            // the data set it returns holds the created row.
            DeviceFormIF.Init(ID, out esBetchFetchData, newAccessDeviceName, newDeviceOrder);

            // 新規作成の場合、作成されたデータよりIDを取得する
            if (0 == ID)
            {
                // The new ID is read from DEV_ID in the ACCESS_DEVICES rows; if there is more than
                // one row, the last one wins. The table is disposed when the block ends.
                using (DataTable esAccessDevices = esBetchFetchData.Tables["ACCESS_DEVICES"])
                {
                    foreach (DataRow drES in esAccessDevices.Rows)
                    {
                        ID = (ushort)drES["DEV_ID"];
                    }
                }
            }

            // DataToView fetches the record again by the now-known ID, so the controls show what
            // DeviceFormIF returns rather than esBetchFetchData.
            DataToView();

            // The route image is refreshed only after every control holds its value. m_editing is
            // then cleared, so the page starts out unedited.
            ChangeRouteImage();

            m_editing = false;
        }

        /// <summary>
        /// データClass -> 画面
        /// </summary>
        private void DataToView()
        {
            // m_dataSet is replaced on every call, and ViewToData later writes into this same set.
            DeviceFormIF.GetData(ID, out m_dataSet);

            DataTable esAccessDevices = m_dataSet.Tables["ACCESS_DEVICES"];

            // Only the first row is shown, so the table must hold at least one row or Rows[0]
            // throws.
            DataRow esRow = esAccessDevices.Rows[0];

            // Every cast in this class assumes the columns hold boxed ushort values; an unboxing
            // cast throws for any other stored type, including DBNull.
            ushort deviceType = (ushort)esRow["DEV_TYP_CD"];
            // Device kinds from RallevikDeviceKindBase to RallevikDeviceKindMax inclusive are add-in
            // devices; every other value goes to the MelsecNet path.
            if ((AMValue.RallevikDeviceKindBase <= deviceType) && (deviceType <= AMValue.RallevikDeviceKindMax))
            {
                DataToViewForRallevik(esRow);
            }
            else
            {
                DataToViewForMelsec(esRow);
            }
        }

        /// <summary>
        /// OPD用データ取得
        /// </summary>
        private void DataToViewForRallevik(DataRow esRow)
        {
            // The order of calls matters. SetDeviceType comes before SetSrcUnitType and
            // SetSrcViaMethod because their fallbacks read the device type combo. SetSrcUnitType
            // comes before SetRelayUnitType because the relay fallback reads the source unit type
            // combo.
            ushort srcUnitType = (ushort)esRow["SRC_UNT_TYP"];
            ushort srcIOAddress = (ushort)esRow["SRC_IO_ADDR"];
            // viaIOAddress is always 0, so m_textViaIOAddress shows "0" whatever the row holds.
            ushort viaIOAddress = 0;
            ushort relayIOAddress = (ushort)esRow["DF_SRC_IP_ADDR"];

            m_textAccessDeviceName.Text = (string)esRow["DEV_NM"];
            m_textComment.Text = (string)esRow["CMMNT"];

            SetDeviceType((ushort)esRow["DEV_TYP_CD"]);
            m_comboMultiCPU.SelectedValue = (ushort)esRow["MLT_CPU_CD"];
            // SetNetworkSame(0) clears the network-diff check box. SetNetworkDiff below then
            // applies the stored DF_NET_FG, so the final state follows the row.
            SetNetworkSame((ushort)esRow["SNGL_NET_FG"]);
            SetSrcUnitType(srcUnitType);
            SetSrcViaMethod((ushort)esRow["SRC_RT_CD"]);
            m_numericUpDownSrcStationNumber.Text = ((ushort)esRow["SRC_STTN_NM"]).ToString();
            // IO addresses are shown in uppercase hexadecimal without a prefix, so 32 becomes "20"
            // and 1023 becomes "3FF"; ViewToData parses them back as hex.
            m_textSrcIOAddress.Text = srcIOAddress.ToString("X");
            m_ipAddressVia.IPText = (string)esRow["RT_IP_ADDR"];
            m_numericUpDownViaStationNumber.Text = ((ushort)esRow["RT_STTN_NO"]).ToString();
            m_numericUpDownViaNetworkNumber.Text = ((ushort)esRow["RT_NET_NO"]).ToString();
            SetViaUnitType((ushort)esRow["RT_UNT_TYP"]);
            m_textViaIOAddress.Text = viaIOAddress.ToString("X");
            SetDstUnitType((ushort)esRow["DST_UNT_TYP"]);
            m_ipAddressDst.IPText = (string)esRow["DST_IP_ADDR"];
            m_numericUpDownDstStationNumber.Text = ((ushort)esRow["DST_STTN_NO"]).ToString();
            m_numericUpDownDstNetworkNumber.Text = ((ushort)esRow["DST_NET_NO"]).ToString();
            SetNetworkDiff((ushort)esRow["DF_NET_FG"]);
            SetRelayUnitType((ushort)esRow["DF_UNT_TYP"]);
            m_textRelayIOAddress.Text = relayIOAddress.ToString("X");
            m_numericUpDownDiffStationNumber.Text = ((ushort)esRow["DF_DST_STTN_NO"]).ToString();
            m_numericUpDownDiffNetworkNumber.Text = ((ushort)esRow["DF_DST_NET_NO"]).ToString();
            // The import-source flag is applied through its setter before the path text is
            // written.
            SetImportSourceSetting((ushort)esRow["GLB_LB_FG"]);
            m_textImportSourcePath.Text = (string)esRow["GLB_LB_PH"];
        }

        /// <summary>
        /// MelsecNet用データ取得
        /// </summary>
        private void DataToViewForMelsec(DataRow esRow)
        {
            // Fills the same controls from the same columns, in the same order, as
            // DataToViewForRallevik, so the same ordering rules between the setters apply here.
            ushort srcUnitType = (ushort)esRow["SRC_UNT_TYP"];
            ushort srcIOAddress = (ushort)esRow["SRC_IO_ADDR"];
            // As in the Rallevik variant, the via IO address box always shows "0".
            ushort viaIOAddress = 0;
            ushort relayIOAddress = (ushort)esRow["DF_SRC_IP_ADDR"];

            m_textAccessDeviceName.Text = (string)esRow["DEV_NM"];
            m_textComment.Text = (string)esRow["CMMNT"];

            SetDeviceType((ushort)esRow["DEV_TYP_CD"]);
            m_comboMultiCPU.SelectedValue = (ushort)esRow["MLT_CPU_CD"];
            SetNetworkSame((ushort)esRow["SNGL_NET_FG"]);
            SetSrcUnitType(srcUnitType);
            SetSrcViaMethod((ushort)esRow["SRC_RT_CD"]);
            m_numericUpDownSrcStationNumber.Text = ((ushort)esRow["SRC_STTN_NM"]).ToString();
            m_textSrcIOAddress.Text = srcIOAddress.ToString("X");
            m_ipAddressVia.IPText = (string)esRow["RT_IP_ADDR"];
            m_numericUpDownViaStationNumber.Text = ((ushort)esRow["RT_STTN_NO"]).ToString();
            m_numericUpDownViaNetworkNumber.Text = ((ushort)esRow["RT_NET_NO"]).ToString();
            SetViaUnitType((ushort)esRow["RT_UNT_TYP"]);
            m_textViaIOAddress.Text = viaIOAddress.ToString("X");
            SetDstUnitType((ushort)esRow["DST_UNT_TYP"]);
            m_ipAddressDst.IPText = (string)esRow["DST_IP_ADDR"];
            m_numericUpDownDstStationNumber.Text = ((ushort)esRow["DST_STTN_NO"]).ToString();
            m_numericUpDownDstNetworkNumber.Text = ((ushort)esRow["DST_NET_NO"]).ToString();
            SetNetworkDiff((ushort)esRow["DF_NET_FG"]);
            SetRelayUnitType((ushort)esRow["DF_UNT_TYP"]);
            m_textRelayIOAddress.Text = relayIOAddress.ToString("X");
            m_numericUpDownDiffStationNumber.Text = ((ushort)esRow["DF_DST_STTN_NO"]).ToString();
            m_numericUpDownDiffNetworkNumber.Text = ((ushort)esRow["DF_DST_NET_NO"]).ToString();
            SetImportSourceSetting((ushort)esRow["GLB_LB_FG"]);
            m_textImportSourcePath.Text = (string)esRow["GLB_LB_PH"];
        }

        /// <summary>
        /// 画面 -> データClass
        /// </summary>
        private void ViewToData()
        {
            DataTable esAccessDevices = m_dataSet.Tables["ACCESS_DEVICES"];

            // Every row in the table receives the same control values.
            foreach (DataRow esRow in esAccessDevices.Rows)
            {
                // 後からデバイス種別を変更すると取れないため、このタイミングで取得しておく
                ushort deviceType = (ushort)esRow["DEV_TYP_CD"];

                esRow["DEV_NM"] = m_textAccessDeviceName.Text;
                esRow["CMMNT"] = m_textComment.Text;
                // SelectedValue must hold a boxed ushort; a null or any other type makes the
                // unboxing throw.
                esRow["DEV_TYP_CD"] = (ushort)m_comboDeviceType.SelectedValue;
                // The branch follows the type stored before this save, not the one now selected.
                // For example, switching from a Rallevik kind to type 1 still writes 0 for
                // MLT_CPU_CD and SNGL_NET_FG on this save.
                if ((AMValue.RallevikDeviceKindBase <= deviceType) && (deviceType <= AMValue.RallevikDeviceKindMax))
                {
                    esRow["MLT_CPU_CD"] = (ushort)0; // マルチCPU号機
                    esRow["SNGL_NET_FG"] = (ushort)0; // 伝送先同一ネットワーク
                }
                else
                {
                    esRow["MLT_CPU_CD"] = (ushort)m_comboMultiCPU.SelectedValue;
                    esRow["SNGL_NET_FG"] = GetNetworkSame();
                }
                esRow["SRC_UNT_TYP"] = (ushort)m_comboSrcUnitType.SelectedValue;
                esRow["SRC_RT_CD"] = (ushort)m_comboSrcViaMethod.SelectedValue;
                // An empty station or network number leaves the column's current value unchanged.
                // Non-numeric text, or a value above 65535, makes ushort.Parse throw.
                if (!string.IsNullOrEmpty(m_numericUpDownSrcStationNumber.Text))
                {
                    esRow["SRC_STTN_NM"] = ushort.Parse(m_numericUpDownSrcStationNumber.Text);
                }
                // The hex text goes through Parser.ToHexNumber with 0 as its second argument and
                // is cast to ushort, reversing the "X" formatting used in DataToView.
                esRow["SRC_IO_ADDR"] = (ushort)Parser.ToHexNumber(m_textSrcIOAddress.Text, 0);
                esRow["RT_IP_ADDR"] = m_ipAddressVia.IPText;
                if (!string.IsNullOrEmpty(m_numericUpDownViaStationNumber.Text))
                {
                    esRow["RT_STTN_NO"] = ushort.Parse(m_numericUpDownViaStationNumber.Text);
                }
                if (!string.IsNullOrEmpty(m_numericUpDownViaNetworkNumber.Text))
                {
                    esRow["RT_NET_NO"] = ushort.Parse(m_numericUpDownViaNetworkNumber.Text);
                }
                esRow["RT_UNT_TYP"] = (ushort)m_comboViaUnitType.SelectedValue;
                esRow["DST_UNT_TYP"] = (ushort)m_comboDstUnitType.SelectedValue;
                esRow["DST_IP_ADDR"] = m_ipAddressDst.IPText;
                if (!string.IsNullOrEmpty(m_numericUpDownDstStationNumber.Text))
                {
                    esRow["DST_STTN_NO"] = ushort.Parse(m_numericUpDownDstStationNumber.Text);
                }
                if (!string.IsNullOrEmpty(m_numericUpDownDstNetworkNumber.Text))
                {
                    esRow["DST_NET_NO"] = ushort.Parse(m_numericUpDownDstNetworkNumber.Text);
                }
                esRow["DF_NET_FG"] = GetNetworkDiff();
                esRow["DF_UNT_TYP"] = (ushort)m_comboRelayUnitType.SelectedValue;
                esRow["DF_SRC_IP_ADDR"] = (ushort)Parser.ToHexNumber(m_textRelayIOAddress.Text, 0);
                if (!string.IsNullOrEmpty(m_numericUpDownDiffStationNumber.Text))
                {
                    esRow["DF_DST_STTN_NO"] = ushort.Parse(m_numericUpDownDiffStationNumber.Text);
                }
                if (!string.IsNullOrEmpty(m_numericUpDownDiffNetworkNumber.Text))
                {
                    esRow["DF_DST_NET_NO"] = ushort.Parse(m_numericUpDownDiffNetworkNumber.Text);
                }
                esRow["GLB_LB_FG"] = GetImportSourceSetting();
                esRow["GLB_LB_PH"] = m_textImportSourcePath.Text;
            }

            // The edited data set is handed back to DeviceFormIF under the current ID.
            DeviceFormIF.SetData(ID, m_dataSet);
        }

        /// <summary>
        /// デバイス種別の描画切替
        /// </summary>
        /// <param name="deviceType"></param>
        private void SetDeviceType(ushort deviceType)
        {
            // m_ignoreChangedDeviceType is raised for the span of this method, marking the combo
            // change as made by code, and is cleared at the end.
            m_ignoreChangedDeviceType = true;

            m_comboDeviceType.SelectedValue = deviceType;

            // Types 3, 4 and 5, and every Rallevik kind, fix multi-CPU to 0 before
            // ChangeViewMultiCPU disables its panel.
            if ((3 == deviceType) ||
                (4 == deviceType) ||
                (5 == deviceType) ||
                ((AMValue.RallevikDeviceKindBase <= deviceType) && (deviceType <= AMValue.RallevikDeviceKindMax)))
            {
                // 変更時に限りマルチCPUを00とする（GXW、GXL、NLは、ｺﾝﾎﾞは表示されているが、無効化され、値も00で固定される）
                m_comboMultiCPU.SelectedValue = (ushort)0;
            }
            ChangeViewMultiCPU();

            // ChangeViewSrcUnitType already reaches ChangeViewSrcViaMethod through SetSrcUnitType
            // and ChangeView. The direct call afterwards refreshes the via method once more, using
            // the final source unit type.
            ChangeViewSrcUnitType();
            ChangeViewSrcViaMethod();

            ChangeViewLabelImportSource();

            // Type 5 and the Rallevik kinds switch the different-network settings off. If that tab
            // is showing, the view moves to the same-network tab.
            if ((5 == deviceType) ||
                ((AMValue.RallevikDeviceKindBase <= deviceType) && (deviceType <= AMValue.RallevikDeviceKindMax)))
            {
                SetNetworkDiff(0);
                if (m_tabPageNetworkDiff == m_tabControl.SelectedTab)
                {
                    // 遷移先タブがサポート外の場合は既定のタブに遷移する
                    m_tabControl.SelectedTab = m_tabPageNetworkSame;
                }
            }

            // This test is the exact complement of the Rallevik range check, so exactly one branch
            // runs for any type code.
            if ((AMValue.RallevikDeviceKindBase > deviceType) || (AMValue.RallevikDeviceKindMax < deviceType))
            {
                // MelsecNet入力欄に関わるコントロール表示更新
                m_panelForMelsec.Visible = true;
                ChangeViewDstUnitType();
                ChangeViewDiffUnitType();

                // アクセサリーアドインが描画したコントロールを破棄
                RemoveAddinControls();
            }
            else
            {
                // MelsecNet入力欄に関わるコントロールを一時的に見えなくする
                m_panelForMelsec.Visible = false;

                bool result = false;

                // 画面描画が未処理
                if (m_controlForRALLEVIK == null)
                {
                    // The add-in is asked only when no control is cached. Later calls reuse
                    // m_controlForRALLEVIK and only add it to the tab page again.
                    List<UserControl> listControl = new List<UserControl>();

                    DataSet esAddin = new DataSet();
                    result = AMAccessoryIF.GetControl(ID, deviceType, out listControl, ref esAddin);

                    // When the add-in returns no control, m_controlForRALLEVIK stays null and result is
                    // still true, so the null value is passed to Controls.Add below.
                    if ((result) && (listControl != null))
                    {
                        // Only the first control in the returned list is used.
                        m_controlForRALLEVIK = listControl[0];
                    }
                }
                else
                {
                    result = true;
                }

                // アクセサリーアドインの描画したコントロールの取得が完了した場合
                if (result)
                {
                    m_tabPageNetworkSame.Controls.Add(m_controlForRALLEVIK);
                }
            }

            m_ignoreChangedDeviceType = false;
        }

        /// <summary>
        /// 選択デバイス種別の描画切替チェック
        /// </summary>
        /// <param name="deviceType">デバイス種別</param>
        /// <param name="esAddin">OPDから返却されたデータセット</param>
        /// <returns >デバイス種別の描画切替可否</returns>
        private bool CheckSetDeviceType(ushort deviceType, ref DataSet esAddin)
        {
            // Returns true at once for types outside the Rallevik range. For a Rallevik kind it
            // always discards the add-in controls and asks AMAccessoryIF for a new control, unlike
            // SetDeviceType, which reuses a cached one. It returns false when the call fails or
            // returns no list, and esAddin carries back whatever the add-in filled in.
            bool result = false;

            if ((AMValue.RallevikDeviceKindBase > deviceType) || (AMValue.RallevikDeviceKindMax < deviceType))
            {
                result = true;
            }
            else
            {
                // アクセサリーアドインが描画したコントロールを破棄
                RemoveAddinControls();

                List<UserControl> listControl = null;
                result = AMAccessoryIF.GetControl(ID, deviceType, out listControl, ref esAddin);

                if ((result) && (listControl != null))
                {
                    // On success, the first returned control replaces the cache; on failure,
                    // m_controlForRALLEVIK is not assigned here.
                    m_controlForRALLEVIK = listControl[0];
                }
                else
                {
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// マルチCPU号機の描画切替
        /// </summary>
        private void ChangeViewMultiCPU()
        {

            // The panel ends up enabled only when the page is neither Order 1 nor an edit label,
            // and the type is not 3, 4 or 5 and lies outside the Rallevik range. For example, type
            // 1 on an Order 2 page enables it, while type 4 disables it. Note that disableFlg set
            // to true means enabled.
            bool disableFlg = false;

            // 編集ラベルの場合、使用不可にしない
            if ((1 != Order) && !IsEditLabel)
            {
                // The device type combo must hold a selection here, or the unboxing throws.
                ushort deviceType = (ushort)m_comboDeviceType.SelectedValue;
                if ((3 != deviceType) &&
                    (4 != deviceType) &&
                    (5 != deviceType))
                {
                    if ((AMValue.RallevikDeviceKindBase > deviceType) || (AMValue.RallevikDeviceKindMax < deviceType))
                    {
                        // 使用可能にする
                        disableFlg = true;
                    }
                }
            }
            m_panelMultiCPU.Enabled = disableFlg;
        }

        /// <summary>
        /// 伝送先同一ネットワークの描画切替
        /// </summary>
        /// <param name="networkSame"></param>
        private void SetNetworkSame(ushort networkSame)
        {
            // Only 1 counts as checked. 0, or any other value such as 2, unchecks the box,
            // disables the panel and also switches the different-network setting off.
            m_ignoreChangedNetworkSame = true;

            if (1 == networkSame)
            {
                m_checkNetworkSame.Checked = true;
                m_panelNetworkSame.Enabled = true;
            }
            else
            {
                m_checkNetworkSame.Checked = false;
                m_panelNetworkSame.Enabled = false;
                // ネットワーク異なるを無効に
                SetNetworkDiff(0);
            }

            m_ignoreChangedNetworkSame = false;
        }

        /// <summary>
        /// 伝送先同一ネットワークの値を取得する
        /// </summary>
        /// <returns></returns>
        private ushort GetNetworkSame()
        {
            // Maps the check box back to the 1/0 codes that SetNetworkSame reads.
            ushort networkSame = 0;
            if (m_checkNetworkSame.Checked)
            {
                networkSame = 1;
            }
            return networkSame;
        }

        /// <summary>
        /// ネットワークが異なるの描画切替
        /// </summary>
        /// <param name="networkDiff"></param>
        private void SetNetworkDiff(ushort networkDiff)
        {
            // Uses the same 1-only rule as SetNetworkSame. The destination unit type view is
            // refreshed afterwards, whatever value was given.
            m_ignoreChangedNetworkDiff = true;

            if (1 == networkDiff)
            {
                m_checkNetworkDiff.Checked = true;
                m_panelNetworkDiff.Enabled = true;
            }
            else
            {
                m_checkNetworkDiff.Checked = false;
                m_panelNetworkDiff.Enabled = false;
            }

            ChangeViewDstUnitType();

            m_ignoreChangedNetworkDiff = false;
        }

        /// <summary>
        /// ネットワークが異なるの値を取得する
        /// </summary>
        /// <returns>変換後の値</returns>
        private ushort GetNetworkDiff()
        {
            // Maps the check box back to the 1/0 codes that SetNetworkDiff reads.
            ushort networkDiff = 0;

            if (m_checkNetworkDiff.Checked)
            {
                networkDiff = 1;
            }

            return networkDiff;
        }

        /// <summary>
        /// 伝送元ユニット形式の描画切替
        /// </summary>
        /// <param name="srcUnitType"></param>
        private void SetSrcUnitType(ushort srcUnitType)
        {
            // The stored code is kept only if the combo's DataTable has a row whose VALUE column
            // equals it; otherwise type 5 falls back to 6 and every other type to 1.
            // ChangeViewSrcUnitType passes ushort.MaxValue when nothing was selected, which goes
            // through this same lookup. The combo must be bound to a DataTable, or Select is
            // called on null.
            m_ignoreChangedSrcUnitType = true;

            DataTable dtUnitType = m_comboSrcUnitType.DataSource as DataTable;
            DataRow[] drs = dtUnitType.Select(string.Format("{0}='{1}'", "VALUE", srcUnitType));

            if (0 >= drs.Length)
            {
                // ユニット形式
                ushort deviceType = (ushort)m_comboDeviceType.SelectedValue;

                if (5 == deviceType)
                {
                    srcUnitType = 6;
                }
                else
                {
                    srcUnitType = 1;
                }
            }

            // 伝送元「NLU」を選択時にネットワークが異なるを無効に
            m_comboSrcUnitType.SelectedValue = srcUnitType;

            // Unit type 6 forces the different-network setting off, whether the code was stored or
            // chosen by the fallback.
            if (6 == srcUnitType)
            {
                SetNetworkDiff(0);
            }

            // ChangeView then refreshes every dependent field for the new unit type.
            ChangeView();

            m_ignoreChangedSrcUnitType = false;
        }

        /// <summary>
        /// 伝送元経由方式の描画切替
        /// </summary>
        /// <param name="srcViaMethod"></param>
        private void SetSrcViaMethod(ushort srcViaMethod)
        {
            // Uses the same VALUE lookup as SetSrcUnitType. A missing code becomes 2 for type 4
            // and 1 for every other type, type 5 included.
            m_ignoreChangedSrcViaMethod = true;

            DataTable dtViaMethod = m_comboSrcViaMethod.DataSource as DataTable;
            DataRow[] drs = dtViaMethod.Select(string.Format("{0}='{1}'", "VALUE", srcViaMethod));

            if (0 >= drs.Length)
            {
                // 経由ｼｽﾃﾑ
                ushort deviceType = (ushort)m_comboDeviceType.SelectedValue;

                if (4 == deviceType)
                {
                    srcViaMethod = 2;
                }
                else if (5 == deviceType)
                {
                    srcViaMethod = 1;
                }
                else
                {
                    srcViaMethod = 1;
                }
            }

            m_comboSrcViaMethod.SelectedValue = srcViaMethod;

            // The source station, via and destination views depend on the via method, so they are
            // refreshed only after its combo is set.
            ChangeViewSrcStationNumber();
            ChangeViewVia();
            ChangeViewDstUnitType();
            ChangeViewDstIPAddress();
            ChangeViewDstStationNumber();
            ChangeViewDstNetworkNumber();

            // The destination network number text is replaced by ItemHelper's preferred value,
            // computed from the current text.
            m_numericUpDownDstNetworkNumber.Text = ItemHelper.GetPreferredValue("DESTINATION_NETWORK_NUMBER", m_numericUpDownDstNetworkNumber.Text);

            m_ignoreChangedSrcViaMethod = false;
        }

        /// <summary>
        /// 経由局ユニットの描画切替
        /// </summary>
        /// <param name="viaUnitType"></param>
        private void SetViaUnitType(ushort viaUnitType)
        {
            // There is no lookup or fallback here; the code is assigned as it is, followed by a
            // full ChangeView.
            m_ignoreChangedViaUnitType = true;

            m_comboViaUnitType.SelectedValue = viaUnitType;

            ChangeView();

            m_ignoreChangedViaUnitType = false;
        }

        /// <summary>
        /// 伝送先ユニットの描画切替
        /// </summary>
        /// <param name="dstUnitType"></param>
        private void SetDstUnitType(ushort dstUnitType)
        {
            m_ignoreChangedDstUnitType = true;

            // A code missing from the list becomes 8.
            DataTable dtUnitType = m_comboDstUnitType.DataSource as DataTable;
            DataRow[] drs = dtUnitType.Select(string.Format("{0}='{1}'", "VALUE", dstUnitType));

            if (0 >= drs.Length)
            {
                // 本局ユニット
                dstUnitType = 8;
            }

            m_comboDstUnitType.SelectedValue = dstUnitType;

            m_ignoreChangedDstUnitType = false;
        }

        /// <summary>
        /// 中継局ユニットの描画切替
        /// </summary>
        /// <param name="relayUnitType"></param>
        private void SetRelayUnitType(ushort relayUnitType)
        {
            m_ignoreChangedRelayUnitType = true;

            // A missing relay code becomes 1 when the source unit type is 4, and 4 otherwise, so
            // the source unit combo must already hold its value.
            DataTable dtUnitType = m_comboRelayUnitType.DataSource as DataTable;
            DataRow[] drs = dtUnitType.Select(string.Format("{0}='{1}'", "VALUE", relayUnitType));

            if (0 >= drs.Length)
            {
                // 伝送元ユニット形式
                ushort srcUnitType = (ushort)m_comboSrcUnitType.SelectedValue;

                if (4 == srcUnitType)
                {
                    relayUnitType = 1;
                }
                else
                {
                    relayUnitType = 4;
                }
            }

            m_comboRelayUnitType.SelectedValue = relayUnitType;

            // The relay station number view depends on the relay unit type, so it is refreshed
            // after the combo is set.
            ChangeViewDiffStationNumber();
            m_ignoreChangedRelayUnitType = false;
        }


        /// <summary>
        /// コントロール項目の描画切替
        /// </summary>
        private void ChangeView()
        {
            // The via method is refreshed first because ChangeViewSrcStationNumber and the later
            // views read its combo value.
            ChangeViewSrcViaMethod();
            ChangeViewSrcStationNumber();
            ChangeViewSrcIOAddress();
            ChangeViewVia();
            ChangeViewDstUnitType();
            ChangeViewDstIPAddress();
            ChangeViewDstStationNumber();
            ChangeViewDstNetworkNumber();
            ChangeViewRelayUnitType();
            ChangeViewRelayIOAddress();
            ChangeViewDiffUnitType();
            ChangeViewDiffStationNumber();
            ChangeViewDiffNetworkNumber();
        }

        /// <summary>
        /// 伝送元ユニット形式の描画切替
        /// </summary>
        private void ChangeViewSrcUnitType()
        {
            ushort deviceType = (ushort)m_comboDeviceType.SelectedValue; // デバイス設定
            // ushort.MaxValue stands for no prior selection and is passed on to SetSrcUnitType's
            // lookup.
            ushort selectedSrcUnitType = ushort.MaxValue;
            if (null != m_comboSrcUnitType.SelectedValue)
            {
                selectedSrcUnitType = (ushort)m_comboSrcUnitType.SelectedValue;
            }

            // Rebinds the list for the current device type, so the previously selected code may no
            // longer be offered; SetSrcUnitType then picks the fallback.
            AccessDeviceCommon.SetSettingComboSrcUnitType(m_comboSrcUnitType, deviceType);

            // データバインド時にリソースリストを逐次更新する
            System.Resources.ResourceManager resourceManager = Properties.Resources.ResourceManager;
            // Rebinding replaces the display texts, so the resource strings for this combo are
            // loaded again.
            ResourceHelper.LoadResource(resourceManager, this, m_comboSrcUnitType);

            SetSrcUnitType(selectedSrcUnitType);
        }

        /// <summary>
        /// 伝送元経由方式の描画切替
        /// </summary>
        private void ChangeViewSrcViaMethod()
        {
            // コンボボックスで保持している値を取り出し、判断する
            // 有効・無効のため、プロパティを直接操作する
            bool disableFlg = false;

            // Both combos must hold a selection here, or unboxing the null SelectedValue throws.
            ushort srcUnitType = (ushort)m_comboSrcUnitType.SelectedValue;
            ushort deviceType = (ushort)m_comboDeviceType.SelectedValue;

            // The via method panel is enabled only for source unit type 6.
            if (6 == srcUnitType)
            {
                disableFlg = true;
            }

            // 0 is used when nothing is selected and goes through SetSrcViaMethod's lookup and
            // fallback.
            ushort selectedSrcViaMethod = 0;
            if (null != m_comboSrcViaMethod.SelectedValue)
            {
                selectedSrcViaMethod = (ushort)m_comboSrcViaMethod.SelectedValue;
            }

            AccessDeviceCommon.SetSettingComboSrcViaMethod(m_comboSrcViaMethod, deviceType);

            // データバインド時にリソースリストを逐次更新する
            System.Resources.ResourceManager resourceManager = Properties.Resources.ResourceManager;
            ResourceHelper.LoadResource(resourceManager, this, m_comboSrcViaMethod);

            SetSrcViaMethod(selectedSrcViaMethod);

            // The enabled state is applied after the list has been rebound and the value
            // reapplied.
            m_panelSrcViaMethod.Enabled = disableFlg;
        }

        /// <summary>
        /// 伝送元IOアドレスの描画切替
        /// </summary>
        private void ChangeViewSrcIOAddress()
        {
            bool visibleFlg = false;

            // The IO address panel is shown only for source unit type 4.
            ushort srcUnitType = (ushort)m_comboSrcUnitType.SelectedValue;

            if (4 == srcUnitType)
            {
                visibleFlg = true;
            }

            // 未編集の場合は既定値を設定する
            if (!ItemHelper.CheckEdited("SOURCE_IO_ADDRESS", m_textSrcIOAddress.Text))
            {
                m_textSrcIOAddress.Text = ItemHelper.GetPreferredValue("SOURCE_IO_ADDRESS", string.Empty);
            }
            // Clears any tooltip left on the address box.
            m_toolTipSrcIOAddress.SetToolTip(m_textSrcIOAddress, string.Empty);

            // 有効・無効のため、
            // プロパティを直接操作する
            m_panelSrcIOAddress.Visible = visibleFlg;
        }

        /// <summary>
        /// 伝送元局番号の描画切替
        /// </summary>
        private void ChangeViewSrcStationNumber()
        {
            bool visibleFlg = false;

            ushort srcUnitType = (ushort)m_comboSrcUnitType.SelectedValue;

            // Shown only for source unit type 6 when the via method is 1 and the type is not 5, or
            // when the via method is 3. For example, unit 6 with via 1 and type 5 stays hidden,
            // while unit 6 with via 3 and type 5 is shown.
            if (6 == srcUnitType)
            {
                ushort srcViaMethod = (ushort)m_comboSrcViaMethod.SelectedValue;
                ushort deviceType = (ushort)m_comboDeviceType.SelectedValue;

                if (1 == srcViaMethod &&
                    5 != deviceType)
                {
                    visibleFlg = true;
                }
                else if (3 == srcViaMethod)
                {
                    visibleFlg = true;
                }
            }

            // The station number text passes through GetPreferredValue even when its panel is
            // hidden.
            m_numericUpDownSrcStationNumber.Text = ItemHelper.GetPreferredValue("SOURCE_STATION_NUMBER", m_numericUpDownSrcStationNumber.Text);
            m_toolTipSrcStationNumber.SetToolTip(m_numericUpDownSrcStationNumber, string.Empty);

            // 有効・無効のため、
            // プロパティを直接操作する
            m_panelSrcStationNumber.Visible = visibleFlg;
        }
    }
}
